/*
 * Base for game-over notifications: each one slides its content in from the right with a reusable
 * tween and exposes Refresh, IsAvailable and OnAnimationFinished for subclasses to override. The
 * owner passes the game-over window in through InjectGameOverWindow, and subclasses that read
 * _gameOverWindow need that call first. Animate replays the slide after an optional delay.
 */
using DG.Tweening;
using UnityEngine;
using Zalvevex.GameOverWindow;
using Zalvevex.Sound;
using Zenject;

namespace Zalvevex.GameOverNotifications.UI
{
    public class GameOverNotificationBehaviour : MonoBehaviour
    {
        public Transform content;
        public AudioClip showSound;
        
        [Inject] protected readonly Contexts _contexts;
        [Inject] private readonly SfxService _sfxService;

        protected GameOverWindowBehaviour _gameOverWindow;

        private Tween _tween;

        protected virtual void Awake()
        {
            content.transform.localPosition = new Vector3(600, content.transform.localPosition.y, content.transform.localPosition.z);
            // Slides from local x 600 to 0 in 0.4 s with an overshoot ease. Auto-kill is off and
            // the tween starts paused, so Animate can replay it any number of times.
            _tween = content.transform
                .DOLocalMoveX(0, 0.4f)
                .OnPlay(PlaySound)
                .SetEase(Ease.OutBack)
                .OnComplete(OnAnimationFinished)
                .SetAutoKill(false)
                .Pause();
        }

        protected virtual void OnAnimationFinished()
        {
        }

        public virtual void Refresh()
        {
        }

        public virtual bool IsAvailable()
        {
            return true;
        }

        public void Animate(float delay)
        {
            content.transform.localPosition = new Vector3(600, content.transform.localPosition.y, content.transform.localPosition.z);
            _tween.Restart(true, delay);
        }

        public void InjectGameOverWindow(GameOverWindowBehaviour gameOverWindow)
        {
            _gameOverWindow = gameOverWindow;
        }
        
        private void PlaySound()
        {
            _sfxService.PlayClip(showSound);
        }
    }
}
