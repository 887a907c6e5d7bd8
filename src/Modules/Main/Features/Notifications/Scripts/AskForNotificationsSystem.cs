/*
 * On entering the main menu, decides whether to offer the notification permission prompt.
 */
using Entitas;
using Zalvevex.Board;
using Zalvevex.Quests;
using Zenject;

namespace Zalvevex.Notifications
{
    public class AskForNotificationsSystem : EnterGameStateSystem
    {
        [Inject] BiomeService _biomeService;
        [Inject] private readonly NotificationService _notificationService;
        [Inject] private readonly QuestsConfig _questsConfig;
        [Inject] private readonly FirstRunService _firstRunService;

        private IGroup<MetaEntity> _quests;

        public AskForNotificationsSystem(Contexts contexts) : base(contexts, GameState.MainMenu)
        {
            _contexts = contexts;
            _quests = _contexts.meta.GetGroup(MetaMatcher.Quest);
        }

        protected override void OnEnter(GameState previous)
        {
            // The prompt is offered only when all of these hold: the player comes from a game
            // over, this is not the first run, no initial offer popup is open, the next quest is
            // still in the future and a quest slot is free. NotificationService still skips the
            // prompt if it was answered before.
            if (!_contexts.ui.isInitialOfferPopupOpen &&
                previous == GameState.GameOver &&
                !_firstRunService.IsFirstRun &&
                _contexts.meta.nextQuestAvailableDate.value > UnbiasedTime.Instance.Now() &&
                _quests.count < _questsConfig.maxActiveQuests)
            {
                _notificationService.AskForNotifications();
            }
        }
    }
}
