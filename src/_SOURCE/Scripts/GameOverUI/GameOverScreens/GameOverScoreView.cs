/*
 * Game-over score card showing the reached level, the high score, plain experience and bonus
 * experience. Awake builds one paused, reusable tween sequence in which the card grows in and each
 * label flies in from far below while shrinking from double size, followed by particles and a
 * sound. Refresh fills the texts and decides whether the high-score label pulses; Animate hides
 * the labels and replays the sequence. Refresh must run before Animate, because the high-score
 * check fires inside the sequence at 1.55 s and reads the flag that Refresh set.
 */
using DG.Tweening;
using TMPro;
using Zalvevex.Common;
using Zalvevex.Sound;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameOverNotifications.UI
{
    public class GameOverScoreView : MonoBehaviour
    {
        public Transform backgroundTransform;
        public TextMeshProUGUI score;
        public TextMeshProUGUI highScore;
        public TextMeshProUGUI rawExpGained;
        public TextMeshProUGUI bonusExpGained;

        public AudioClip sound;

        ParticleSystem scoreParticleSystem;
        ParticleSystem highScoreParticleSystem;
        ParticleSystem rawExpGainedParticleSystem;
        ParticleSystem bonusExpGainedParticleSystem;

        [Inject]
        private readonly IStorageService _storageService;

        [Inject]
        private readonly LocalizationService _localization;

        [Inject]
        protected readonly Contexts _contexts;

        [Inject]
        readonly SfxService _sfxService;

        Vector3 bonusPosition;
        Vector3 noBonusPos;

        Tweener _highscoreTween;
        Sequence _tweenSequence;

        bool _isHighScore;

        void Awake()
        {
            scoreParticleSystem = score.GetComponentInChildren<ParticleSystem>();
            highScoreParticleSystem = highScore.GetComponentInChildren<ParticleSystem>();
            rawExpGainedParticleSystem = rawExpGained.GetComponentInChildren<ParticleSystem>();
            bonusExpGainedParticleSystem = bonusExpGained.GetComponentInChildren<ParticleSystem>();

            //save positions for rawexp and bonusexp
            bonusPosition = rawExpGained.transform.parent.localPosition;
            // The no-bonus position lies 35% of the way from the plain-exp row toward the bonus
            // row. Refresh picks between the two positions by whether a bonus exists.
            noBonusPos = Vector3.Lerp(bonusPosition, bonusExpGained.transform.parent.localPosition, 0.35f);

            _tweenSequence = DOTween.Sequence();
            _tweenSequence.Insert(0.0f, backgroundTransform.DOScaleY(0.0f, 0.3f).From().SetEase(Ease.OutBack));
            _tweenSequence.InsertCallback(0.3f, () => { score.enabled = true; });
            // From() makes each tween start at the given value and end at the label's current one:
            // scale goes from 2 to the set scale, and local Y from -5000 to the label's place,
            // both over 0.4 s.
            _tweenSequence.Insert(0.3f, score.transform.DOScale(2, 0.4f).From());
            _tweenSequence.Insert(0.3f, score.transform.DOLocalMoveY(-5000, .4f).From());
            // Particles and sound fire as each 0.4 s fly-in ends: at 0.7, 0.9, 1.2 and 1.4 s for
            // the four labels that start at 0.3, 0.5, 0.8 and 1.0 s.
            _tweenSequence.InsertCallback(0.7f, () => 
            {
                scoreParticleSystem.Play();
                PlaySound();
            });

            _tweenSequence.InsertCallback(0.5f, () => { highScore.enabled = true; });
            _tweenSequence.Insert(0.5f, highScore.DOScale(2, .4f).From());
            _tweenSequence.Insert(0.5f, highScore.transform.DOLocalMoveY(-5000, .4f).From());
            _tweenSequence.InsertCallback(0.9f, () => 
            {
                highScoreParticleSystem.Play();
                PlaySound();
            });

            // This runs after the last label lands at 1.4 s.
            _tweenSequence.InsertCallback(1.55f, CheckHighscore);

            _tweenSequence.InsertCallback(0.8f, () => { rawExpGained.enabled = true; });
            _tweenSequence.Insert(0.8f, rawExpGained.DOScale(2, .4f).From());
            _tweenSequence.Insert(0.8f, rawExpGained.transform.DOLocalMoveY(-5000, .4f).From());
            _tweenSequence.InsertCallback(1.2f, () => 
            {
                rawExpGainedParticleSystem.Play();
                PlaySound();
            });

            _tweenSequence.InsertCallback(1.0f, () => { bonusExpGained.enabled = true; });
            _tweenSequence.Insert(1.0f, bonusExpGained.DOScale(2, .4f).From());
            _tweenSequence.Insert(1.0f, bonusExpGained.transform.DOLocalMoveY(-5000, .4f).From());
            _tweenSequence.InsertCallback(1.4f, () =>
            {
                // Refresh deactivates the bonus row when there is no bonus, so no particles or
                // sound play for it.
                if (bonusExpGained.gameObject.activeSelf)
                {
                    bonusExpGainedParticleSystem.Play();
                    PlaySound();
                }
            });

            // The sequence is paused and never auto-killed, so Animate can restart the same
            // sequence on every showing.
            _tweenSequence.Pause().SetAutoKill(false);

            // The pulse plays twice per run after a 0.5 s delay and restarts itself on completion.
            // Once started, it keeps going until Refresh rewinds it.
            _highscoreTween = highScore.transform.parent.DOPunchScale(Vector3.one * 0.2f, 0.3f, 1, 0).SetLoops(2, LoopType.Incremental)
                                                        .SetDelay(0.5f)
                                                        .OnComplete(() => _highscoreTween.Restart())
                                                        .Pause().SetAutoKill(false);
        }

        private void PlaySound()
        {
            _sfxService.PlayClip(sound);
        }

        public void Animate()
        {
            // All labels go invisible so that each one reappears only when its callback in the
            // sequence turns it back on.
            score.enabled = false;
            highScore.enabled = false;
            rawExpGained.enabled = false;
            bonusExpGained.enabled = false;

            _tweenSequence.Restart();
        }

        void CheckHighscore()
        {
            if (_isHighScore)
                _highscoreTween.Play();
        }

        public void Refresh()
        {
            // Rewinding stops any pulse left over from a previous showing and resets the
            // high-score scale.
            _highscoreTween.Rewind(true);
            int topLevel = _storageService.GetInt("tbs.meta.topLevel");

            string scoreLabel = _localization.GetLocalizedText("score_label");
            score.text = string.Format(scoreLabel, _contexts.core.playerEntity.level.value);

            // A tie counts as a high score. For example, a stored top level of 12 with level 15
            // sets the flag and shows 15, while a top level of 20 with level 15 clears it and
            // shows 20.
            _isHighScore = topLevel <= _contexts.core.playerEntity.level.value;
            string highScoreLabel = _localization.GetLocalizedText("highscore_label");
            highScore.text = string.Format(highScoreLabel, Mathf.Max(_contexts.core.playerEntity.level.value, topLevel));

            // The total includes the bonus, so the plain part is the difference. For example, 150
            // total with a 50 bonus shows "100 EXP".
            int rawExp = _contexts.meta.roundEntity.expGained.value - _contexts.meta.roundEntity.expGained.bonusValue;
            rawExpGained.text = string.Format("{0} EXP", rawExp);

            int bonusValue = _contexts.meta.roundEntity.expGained.bonusValue;
            rawExpGained.transform.parent.localPosition = bonusValue !=0 ? bonusPosition : noBonusPos;
            bonusExpGained.gameObject.SetActive(bonusValue != 0);

            string bonusLabel = "+" + _localization.GetLocalizedText("bonusExp_label");
            bonusExpGained.text = string.Format(bonusLabel, bonusValue);
        }
    }
}
