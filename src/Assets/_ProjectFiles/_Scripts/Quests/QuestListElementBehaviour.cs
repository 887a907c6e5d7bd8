/*
 * Drives one row of the quest list. It shows the quest's gold and experience reward for its tier,
 * its progress as progress/goal, an indicator, and a cancel button that swaps the quest for a new
 * one after a rewarded ad. The cancel button shows only while the quest is unfinished and a
 * rewarded ad is ready. Refresh polls the ad service for readiness, and OnRewardedAdReady receives
 * it as a push.
 */
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Quests
{
    public class QuestListElementBehaviour : QuestListElementBase, IRewardedAdReadyListener
    {
        private const string ICO_QUEST = "IcoQuest";
        private const string ICO_AD = "IcoAD";

        private Contexts _contexts;
        private TextMeshProUGUI goldRewardLabel;
        private TextMeshProUGUI expRewardLabel;
        private IAdService _adService;
        private ModalService _modalService;
        private SpriteDictionary _spriteDictionary;
        private LocalizationService _localizationService;
        private CanvasGroup cancelButtonCanvasGroup;

        public Transform goldRewardTransform;
        public Transform expRewardTransform;
        public Button cancelButton;
        public Transform indicator;

        /// <summary>
        /// Caches the labels and the cancel button's CanvasGroup. Refresh and OnRewardedAdReady
        /// read these, so Awake must run before either is called.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            goldRewardLabel = goldRewardTransform.GetComponentInChildren<TextMeshProUGUI>();
            expRewardLabel = expRewardTransform.GetComponentInChildren<TextMeshProUGUI>();
            cancelButtonCanvasGroup = cancelButton.GetComponent<CanvasGroup>();

            cancelButton.onClick.AddListener(CancelQuestButtonCallback);

            SetIndicatorActive(false);
        }


        /// <summary>
        /// Besides storing the services, this creates a meta entity that lists this row as a
        /// rewarded-ad readiness listener, so OnRewardedAdReady gets called.
        /// </summary>
        [Inject]
        private void Inject(Contexts contexts, IAdService adService, ModalService modalService,
            SpriteDictionary spriteDictionary, LocalizationService localizationService)
        {
            _contexts = contexts;
            _adService = adService;
            _modalService = modalService;
            _spriteDictionary = spriteDictionary;
            _localizationService = localizationService;
            
            _contexts.meta.CreateEntity()
                .AddRewardedAdReadyListener(this);
        }

        public override void Refresh(MetaEntity questEntity)
        {
            base.Refresh(questEntity);

            // The quest tier picks the reward entry, and the same tier indexes both gold and
            // experience.
            int tier = _questEntity.questTier.value;
            RefreshRewards(_quest.GetReward(tier).gold, _quest.GetReward(tier).experience);

            // A completed quest never shows the cancel button, whatever the ad state.
            SetCancelButtonVisible(!_isCompleted && _adService.IsAdReady(AdProvider.AdType.Rewarded));

            progressText.SetText(string.Format("{0}/{1}", _questEntity.progress.value, _questEntity.questGoal.value));
        }

        /// <summary>
        /// Hides the button by zero alpha and disabled interaction, so it keeps its place in the
        /// layout.
        /// </summary>
        private void SetCancelButtonVisible(bool isVisible)
        {
            cancelButtonCanvasGroup.alpha = isVisible ? 1f : 0f;
            cancelButtonCanvasGroup.interactable = isVisible;
            cancelButtonCanvasGroup.interactable = isVisible;
        }

        private void RefreshRewards(int gold, int exp)
        {
            // The TextMeshPro sprite tag appends an inline icon; a reward of 50 renders as 50
            // followed by the coin sprite.
            goldRewardLabel.SetText(string.Concat(gold, "<sprite name=coin>"));
            expRewardLabel.SetText(string.Concat(exp, "<sprite name=exp>"));
        }

        private void CancelQuestButtonCallback()
        {
            string content = _localizationService.GetLocalizedText("replace_mission");
            string header = _quest.GetDescription(_questEntity.questTier.value, _questEntity.questGoal.value,
                _questEntity.questParameters.parameters);

            _modalService.ShowModal(new ModalWindowParams()
                .SetHeader(header)
                .SetContent(content)
                .SetIcon(_spriteDictionary.GetById(ICO_QUEST))
                .SetCloseEnable(true)
                .SetButtons(new[]
                {
                    new ButtonSetUp(string.Empty, RequestReplaceQuestRewardedAd, null, true, true, 15f, false,
                        _spriteDictionary.GetById(ICO_AD))
                }));
        }

        private void RequestReplaceQuestRewardedAd()
        {
            _adService.ShowRewardedAd("ReplaceQuest", ReplaceQuestRewardedAdCallback);
        }

        /// <summary>
        /// Only a finished ad changes anything. The quest asset is handed to
        /// ReplaceLastRerolledQuest before the entity is flagged for destruction, and then
        /// isNewQuestForced is set on the meta context.
        /// </summary>
        private void ReplaceQuestRewardedAdCallback(bool succeded)
        {
            if (succeded)
            {
                _contexts.meta.ReplaceLastRerolledQuest(_questEntity.questAsset.asset);
                _questEntity.flagDestroy = true;
                _contexts.meta.isNewQuestForced = true;
            }
        }

        public void OnRewardedAdReady(bool isReady)
        {
            SetCancelButtonVisible(!_isCompleted && isReady);
        }

        public void SetIndicatorActive(bool value)
        {
            indicator.gameObject.SetActive(value);
        }
    }
}
