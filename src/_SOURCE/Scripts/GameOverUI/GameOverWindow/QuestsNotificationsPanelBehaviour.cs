/*
 * Game-over panel listing the quests completed this round, offered only when the meta context
 * holds completed quests with a tier. On opening, it marks the game-over window as having shown
 * them. It sums the gold from those quests plus the coins collected in the round and uses that sum
 * for the double-rewards offer. It then fills one panel per completed quest, shows the coins
 * notification and staggers the entrance of every element, ending with the continue button.
 */
using System.Collections.Generic;
using Zalvevex.Ads;
using Zalvevex.Common;
using Zalvevex.Experience;
using Zalvevex.GameOverNotifications;
using Zalvevex.GameOverNotifications.UI;
using Zalvevex.GameOverWindow;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Quests;
using Zalvevex.Sound;
using Zalvevex.UI;
using UnityEngine;
using UnityEngine.UI;
using Zenject;
using System.Linq;

namespace Zalvevex.GameOverWindow
{
    public class QuestsNotificationsPanelBehaviour : GameOverPanelBehaviour
    {
        [Inject]
        private readonly PermanentItemsService _permanentItemsService;

        [Inject]
        private readonly IAdService _adService;

        [Inject]
        private readonly AnimateExperienceGainedService _animateExperienceGainedService;

        [Inject]
        private readonly AnimateCurrencyGainedService _animateCurrencyGainedService;

        [Inject]
        private readonly CurrencyConfig _currencyConfig;

        public GameOverQuestDoubleRewardsBehaviour doubleRewardsButton;
        public GameOverNotificationBehaviour ringOfWealthNotification;
        public Button continueButton;
        public Transform panelsContainer;
        public float tweensInterval;
        public float buttonTweenDelay;

        List<GameOverQuestNotificationBehaviour> _questsPanels = new List<GameOverQuestNotificationBehaviour>();
        GameOverCoinsNotificationBehaviour _coinsNotification;

        Entitas.IGroup<MetaEntity> _questsGroup;

        QuestReward _totalReward;

        PoppingTween _continueButtonTween;
        PoppingTween _doubleCoinsButtonTween;

        protected override void Awake()
        {
            base.Awake();
            _window.Opened.Add(WindowOpened);

            _questsPanels = panelsContainer.GetComponentsInChildren<GameOverQuestNotificationBehaviour>().ToList();
            _coinsNotification = panelsContainer.GetComponentInChildren<GameOverCoinsNotificationBehaviour>();
            continueButton.onClick.AddListener(OnContinueClick);

            _questsGroup = _contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.QuestTier, MetaMatcher.CompleteQuest));
            _continueButtonTween = continueButton.GetComponent<PoppingTween>();
        }

        protected override void InjectGameOverWindowToPanels(GameOverWindowBehaviour gameOverWindow)
        {
            foreach (GameOverQuestNotificationBehaviour ns in _questsPanels)
            {
                ns.InjectGameOverWindow(gameOverWindow);
                _coinsNotification.InjectGameOverWindow(gameOverWindow);
                doubleRewardsButton.InjectGameOverWindow(gameOverWindow);
            }
        }

        void OnContinueClick()
        {
            _window.Close();
        }

        void WindowOpened()
        {
            // An empty group does nothing: no flag is set, and there is no refresh and no
            // animation.
            if (_questsGroup.count > 0)
            {
                _gameOverWindow.HasShownCompletedQuests = true;
                // The total must be cached before the button is refreshed, since the button is
                // initialized with its gold.
                CacheTotalReward();
                RefreshDoubleRewardsButton();
                RefreshAndAnimate();
            }
        }

        void RefreshDoubleRewardsButton()
        {
            // Owning the coins-multiplier item replaces the double-rewards offer with the
            // ring-of-wealth notification. Without the item, the offer appears only if a rewarded
            // ad is ready right now.
            bool ownsMultiplier = _permanentItemsService.IsItemOwned(_currencyConfig.coinsMultiplierItem);

            if (!ownsMultiplier)
            {
                doubleRewardsButton.Init(_totalReward.gold);
                doubleRewardsButton.gameObject.SetActive(_adService.IsAdReady(AdProvider.AdType.Rewarded));
            }
            else
            {
                doubleRewardsButton.gameObject.SetActive(false);
            }

            ringOfWealthNotification.gameObject.SetActive(ownsMultiplier);
        }

        private void CacheTotalReward()
        {
            // A new reward is created each time, so totals from earlier openings never add up. For
            // example, quests worth 50 and 30 gold plus 120 collected coins give 200.
            _totalReward = new QuestReward();
            foreach (MetaEntity questEntity in _questsGroup)
            {
                // Each quest's reward depends on the tier it was completed at.
                QuestReward questReward = questEntity.questAsset.asset.GetReward(questEntity.questTier.value);
                _totalReward.gold += questReward.gold;
            }
            _totalReward.gold += _contexts.meta.roundEntity.currencyCollected.value;
        }

        void RefreshAndAnimate()
        {
            UpdatePanels();
            Animate();
        }

        void UpdatePanels()
        {
            MetaEntity[] completedQuests = _questsGroup.GetEntities();

            int i = 0;
            // Panels map to group entities in order, so the group must not hold more completed
            // quests than the container has panels. Any leftover panels are hidden.
            for (; i < _questsGroup.count; i++)
            {
                _questsPanels[i].gameObject.SetActive(true);
                _questsPanels[i].Init(completedQuests[i]);
            }

            for (; i < _questsPanels.Count; i++)
            {
                _questsPanels[i].gameObject.SetActive(false);
            }

            _coinsNotification.gameObject.SetActive(_coinsNotification.IsAvailable());
            _coinsNotification.Refresh();
        }

        void Animate()
        {
            // The index walks every panel slot, hidden or not, so later elements wait as if all
            // slots were shown. For example, three slots with an interval of 0.2 put available
            // quests at 0, 0.2 and 0.4 s, coins at 0.6, double rewards and the ring at 0.8, and
            // the continue button at 1.0 s.
            int i = 0;
            for (; i < _questsPanels.Count; i++)
            {
                GameOverQuestNotificationBehaviour panel = _questsPanels[i];
                if(panel.IsAvailable())
                    panel.Animate(i * tweensInterval);
            }

            // Post-increment: the coins notification uses the slot count itself, then the index
            // moves one step for the next pair.
            _coinsNotification.Animate(i++ * tweensInterval);

            doubleRewardsButton.Animate(i * tweensInterval);
            ringOfWealthNotification.Animate(i * tweensInterval);

            // Pre-increment leaves one more interval before the continue button.
            _continueButtonTween.Animate(++i * tweensInterval);
        }

        public override bool CanBeShown()
        {
            return _questsGroup.count > 0;
        }
    }
}
