/*
 * Drives the game-over notifications panel. When its window opens, it fills the quest slots with
 * the unfinished quests in the meta context, switches each notification panel on or off by its
 * availability, refreshes the panels and plays a staggered entrance after the score view. It also
 * registers itself as a quest listener, so a quest change while the window is active reruns the
 * same steps without the score animation. Every opening is allowed, since CanBeShown returns true.
 */
using System.Collections.Generic;
using System.Linq;
using Zalvevex.Common.GUI;
using Zalvevex.GameOverNotifications.UI;
using Zalvevex.GameOverWindow;
using Zalvevex.Quests;
using Zalvevex.UI;
using Entitas;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.GameOverNotifications
{
    [RequireComponent(typeof(Window))]
    public class NotificationsPanelBehaviour : GameOverPanelBehaviour, IQuestListener
    {
        [Inject]
        private readonly Contexts _contexts;

        public Button continueButton;
        public Transform panelsContainer;
        public int maxNumberOfNotifications = 6;

        public float tweensInterval;
        public float buttonTweenDelay;

        private GameOverScoreView _scoreView;
        private GameOverQuestNotificationBehaviour[] _questNotificationPanels;
        private List<GameOverNotificationBehaviour> _notificationPanels = new List<GameOverNotificationBehaviour>();

        private PoppingTween _buttonTween;
        private DG.Tweening.DOTweenAnimation buttonAnimation;

        private IGroup<MetaEntity> _questsGroup;

        protected override void Awake()
        {
            base.Awake();
            _window.Opened.Add(WindowOpened);

            _questNotificationPanels = panelsContainer.GetComponentsInChildren<GameOverQuestNotificationBehaviour>();
            _notificationPanels = panelsContainer.GetComponentsInChildren<GameOverNotificationBehaviour>().ToList();
            _scoreView = GetComponentInChildren<GameOverScoreView>();
            continueButton.onClick.AddListener(OnContinueClick);
            _buttonTween = continueButton.GetComponent<PoppingTween>();

            // Only quests that have a tier and are not yet complete are selected; completed ones
            // are shown by the completed-quests panel.
            _questsGroup = _contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.QuestTier)
                                                                   .NoneOf(MetaMatcher.CompleteQuest));

            // A meta entity that carries this panel as its QuestListener is what routes quest
            // changes to OnQuestChanged.
            _contexts.meta.CreateEntity().AddQuestListener(this);
        }

        protected override void InjectGameOverWindowToPanels(GameOverWindowBehaviour gameOverWindow)
        {
            foreach (GameOverQuestNotificationBehaviour ns in _questNotificationPanels)
                ns.InjectGameOverWindow(gameOverWindow);
            foreach (GameOverNotificationBehaviour ns in _notificationPanels)
                ns.InjectGameOverWindow(gameOverWindow);
        }

        public override bool CanBeShown()
        {
            return true;
        }

        void OnContinueClick()
        {
            _window.Close();
        }

        void WindowOpened()
        {
            // Slots and visibility are set before refreshing and animating, so those steps act on
            // the panels that are active for this opening.
            InitQuests();
            UpdatePanelsVisibility();
            RefreshAndAnimate();
         }

        void InitQuests()
        {
            int questsCount = _questsGroup.count;
            MetaEntity[] quests = _questsGroup.GetEntities();
            // Exactly three slots are handled, so the container needs at least three quest panels.
            // With two quests, slots 0 and 1 are initialized and shown and slot 2 is hidden; a
            // fourth quest would get no slot.
            for(int i = 0; i < 3; i++)
            {
                if(i < questsCount)
                {
                    _questNotificationPanels[i].Init(quests[i]);
                    _questNotificationPanels[i].gameObject.SetActive(true);
                }
                else
                {
                    _questNotificationPanels[i].gameObject.SetActive(false);
                }
            }
        }

        void RefreshAndAnimate()
        {
            RefreshPanels();
            Animate();
        }

        void RefreshPanels()
        {
            // Refreshing the score view also sets its high-score flag, which its animation reads
            // later.
            _scoreView.Refresh();
            foreach (GameOverNotificationBehaviour ns in _notificationPanels)
            {
                if (ns.IsAvailable())
                    ns.Refresh();
            }
        }

        void UpdatePanelsVisibility()
        {
            int panelsCount = 0;
            foreach (GameOverNotificationBehaviour ns in _notificationPanels)
            {
                if (ns.IsAvailable() && panelsCount <= maxNumberOfNotifications)
                {
                    ns.gameObject.SetActive(true);
                    panelsCount++;
                }
                else
                {
                    ns.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Panels start one after another. With the score view, the first panel starts at 1.5 s,
        /// near the end of the score sequence, and each next available panel adds tweensInterval.
        /// For example, an interval of 0.2 with three available panels gives 1.5, 1.7 and 1.9 s,
        /// and the continue button follows at 2.1 s plus buttonTweenDelay.
        /// </summary>
        void Animate(bool withScoreView = true)
        {
            float delay;
            if (withScoreView)
            {
                _scoreView.Animate();
                delay = 1.5f;
            }
            else
                delay = 0;

            int i = 0;
            foreach (GameOverNotificationBehaviour ns in _notificationPanels)
            {
                // The stagger index counts only available panels, so skipped panels leave no gap
                // in the timing.
                if (ns.IsAvailable())
                {
                    ns.Animate(delay + (i * tweensInterval));
                    i++;
                }
            }

            _buttonTween.Animate(delay + (i * tweensInterval) + buttonTweenDelay);
        }

        public void OnQuestChanged(MetaEntity questEntity)
        {
            // Quest changes are ignored while the window is closed; the next opening rebuilds
            // everything anyway.
            if(_window.IsActive)
            {
                InitQuests();
                UpdatePanelsVisibility();
                RefreshPanels();
                // There is no score animation here, so the panels start at once with a delay of 0.
                Animate(false);
            }
        }
    }
}
