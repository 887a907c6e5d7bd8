/*
 * Shows the countdown to the next quest and a button that offers a rewarded ad for an extra quest.
 * One meta entity carries both listeners: time changes are formatted as hours, minutes and
 * seconds, and ad readiness shows or hides the button through its canvas group. A successful ad
 * sets the meta newQuestForced flag; Animate replays a slide-in tween.
 */
using DG.Tweening;
using System.Text;
using Zalvevex;
using Zalvevex.Common;
using Zalvevex.Quests;
using Zalvevex.Sound;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Quests
{
    public class NextQuestPanelBehaviour : MonoBehaviour, ITimeToNextQuestListener, IRewardedAdReadyListener
    {
        public Transform Background;
        public TextMeshProUGUI timeToNextQuestLabel;
        public AudioClip sound;
        
        [Zenject.Inject]
        private Contexts _contexts;

        [Zenject.Inject]
        private IAdService _adService;

        [Zenject.Inject]
        private readonly SfxService _sfxService;

        private CanvasGroup _adQuestButtonCanvasGroup;
        private Tween _tween;

        private void Awake()
        {
            // Takes the first Button among the children as the ad button and expects a CanvasGroup
            // on it.
            Button addQuestButton = GetComponentInChildren<Button>();
            addQuestButton.onClick.AddListener(AddQuestButtonCallback);
            _adQuestButtonCanvasGroup = addQuestButton.GetComponent<CanvasGroup>();

            // From() slides the panel in from local x 600 to its authored position; the tween
            // stays paused for reuse.
            _tween = Background.DOLocalMoveX(600, .4f).From().OnPlay(PlaySound).SetEase(Ease.OutBack).SetAutoKill(false).Pause();

            MetaEntity listenerEntity = _contexts.meta.CreateEntity();
            listenerEntity.AddTimeToNextQuestListener(this);
            listenerEntity.AddRewardedAdReadyListener(this);

            // Sets the initial button state straight from the ad service.
            SetAdButtonActive(_adService.IsAdReady(AdProvider.AdType.Rewarded));
        }

        private void PlaySound()
        {
            _sfxService.PlayClip(sound);
        }

        public void OnTimeToNextQuestChanged(float timeToNextQuest)
        {
            // Rounds up, so 0.2 s left shows 1s; zero or negative time gives an empty label.
            timeToNextQuestLabel.SetText(GetTimeLeftString(Mathf.CeilToInt(timeToNextQuest)));
        }

        private void SetAdButtonActive(bool isActive)
        {
            if(_adQuestButtonCanvasGroup == null)
            {
                _adQuestButtonCanvasGroup = GetComponentInChildren<Button>().GetComponent<CanvasGroup>();
            }

            // Hides the button without deactivating it: alpha, interaction and raycasts all follow
            // isActive.
            _adQuestButtonCanvasGroup.alpha = isActive ? 1 : 0;
            _adQuestButtonCanvasGroup.interactable = isActive;
            _adQuestButtonCanvasGroup.blocksRaycasts = isActive;
        }

        public void AddQuestButtonCallback()
        {
            _adService.ShowRewardedAd("AddQuest", AddQuestRewardedAdCallback);
        }

        private void AddQuestRewardedAdCallback(bool succeded)
        {
            // A failed or skipped ad changes nothing.
            if(succeded)
            {
                _contexts.meta.isNewQuestForced = true;
            }
        }

        /// <summary>
        /// Builds at most relevantSegments parts, largest unit first; zero minutes or seconds are
        /// skipped without using up a part. Example with the default 2: 3725 gives 1h, 2m with the
        /// 5 s dropped, and 3605 gives 1h, 5s. Unit letters are wrapped in TextMeshPro size tags.
        /// </summary>
        private string GetTimeLeftString(int seconds, int relevantSegments = 2)
        {
            StringBuilder sb = new StringBuilder();

            int i = 0;

            if (seconds >= 3600)
            {
                //Hours
                sb.Append(string.Format("{0}<size=80%>h</size>", seconds / 3600));

                i++;
                if (i < relevantSegments)
                    sb.Append(", ");

                seconds %= 3600;
            }

            if (seconds >= 60 && i < relevantSegments)
            {
                //Minutes
                sb.Append(string.Format("{0}<size=80%>m</size>", seconds / 60));

                i++;
                if (i < relevantSegments)
                    sb.Append(", ");

                seconds %= 60;
            }

            if (seconds > 0 && i < relevantSegments)
            {
                //Seconds
                sb.Append(string.Format("{0}<size=80%>s</size>", seconds));
            }

            return sb.ToString();
        }

        public void Animate(float delay)
        {
            // Restarting with a delay replays the slide-in from x 600 each time.
            _tween.Restart(true, delay);
        }

        public void OnRewardedAdReady(bool isReady)
        {
            SetAdButtonActive(isReady);
        }
    }
}
