/*
 * Displays one quest's description, progress and reward, taken from the quest entity passed to
 * Init. An unfinished quest shows its reward labels at once. A completed one hides them at zero
 * scale and reveals them only when the base slide-in tween finishes, which also starts the
 * experience and gold gain animations and sets the entity's claim flag. The reward itself is not
 * added here. The progress bar and progress text are optional and are skipped when unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Zenject;
using Zalvevex.Common;
using Zalvevex.Quests;
using Zalvevex.UI;
using Zalvevex.Experience;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.GameOverNotifications.UI
{
    public class GameOverQuestNotificationBehaviour : GameOverNotificationBehaviour
    {
        public TextMeshProUGUI questDescriptionLabel;
        public TextMeshProUGUI expRewardLabel;
        public TextMeshProUGUI goldRewardLabel;

        public Image progressBar;
        public TextMeshProUGUI progressText;

        private MetaEntity _questEntity;
        private Quest _quest;
        private int _questTier;
        /// <summary>
        /// Decided in Init and read by OnAnimationFinished, so Init must run before the slide-in
        /// completes.
        /// </summary>
        private bool _isQuestCompleted;
        
        private PoppingTween _expLabelTween;
        private PoppingTween _goldLabelTween;
        [Inject] private readonly AnimateCurrencyGainedService _animCurrencyGainedService;
        [Inject] private readonly AnimateExperienceGainedService _animExperienceGainedService;

        protected override void Awake()
        {
            base.Awake();
            _expLabelTween = expRewardLabel.GetComponent<PoppingTween>();
            _goldLabelTween = goldRewardLabel.GetComponent<PoppingTween>();            
        }

        public void Init(MetaEntity questEntity)
        {
            _questEntity = questEntity;

            _quest = _questEntity.questAsset.asset;
            _questTier = _questEntity.questTier.value;
            
            int goal = _questEntity.questGoal.value;
            int progress = _questEntity.progress.value;
            // Progress at or past the goal counts as complete: 5 of 5 and 7 of 5 both do.
            _isQuestCompleted = progress >= goal;

            if (!_isQuestCompleted)
            {
                QuestReward reward = _quest.GetReward(_questTier);
                // TextMeshPro substitutes the number for {0} and keeps the inline sprite tag after
                // it.
                expRewardLabel.SetText("{0}<sprite name=exp>", reward.experience);
                goldRewardLabel.SetText("{0}<sprite name=coin>", reward.gold);
            }
            else
            {
                _expLabelTween.transform.localScale = Vector3.zero;
                _goldLabelTween.transform.localScale = Vector3.zero;
            }

            if (progressBar != null)
            {
                // Float division so partial progress shows: 3 of 5 gives 0.6, and 7 of 5 gives
                // 1.4.
                progressBar.fillAmount = (float) progress / goal;
            }
            questDescriptionLabel.SetText(_quest.GetDescription(_questTier, goal, _questEntity.questParameters.parameters));

            if (progressText != null)
            {
                progressText.SetText("{0}/{1}", progress, goal);
            }
        }

        protected override void OnAnimationFinished()
        {
            if (_isQuestCompleted)
            {
                QuestReward reward = _quest.GetReward(_questTier);
                expRewardLabel.SetText("{0}<sprite name=exp>", reward.experience);
                goldRewardLabel.SetText("{0}<sprite name=coin>", reward.gold);
                _expLabelTween.Animate(0f);
                _goldLabelTween.Animate(0f);
                // Targets are the current totals plus the reward, e.g. 500 experience + 50 gives
                // 550; the totals themselves are not changed here.
                _animExperienceGainedService.AddRequest(expRewardLabel.transform.position, _contexts.meta.experience.value + reward.experience);
                _animCurrencyGainedService.AddRequest(goldRewardLabel.transform.position, _contexts.meta.currency.value + reward.gold);

                _questEntity.flagClaimQuestReward = true;
            }
        }
        
        public override bool IsAvailable()
        {
            // Availability simply follows whether the object is active in the hierarchy.
            return gameObject.activeInHierarchy;
        }
    }
}
