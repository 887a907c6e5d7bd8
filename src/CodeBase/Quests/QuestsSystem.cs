/*
 * Builds the quest feature by adding its Entitas systems, and the order of the Add calls is the
 * order in which they execute. Cleanup of claimed quests and the loading of saved state come
 * first. Tier handling, slot and cooldown handling and quest creation follow, and then the saving
 * and listener notification steps. The per-quest-type progress systems come after those.
 * FlagQuestCompleteSystem is added last, so it runs after every progress system in the same pass
 * and can flag a quest as complete in the same frame its progress reaches the goal. Reordering
 * these calls changes which changes each system sees during a frame.
 */
namespace Zalvevex.Quests
{
    public class QuestsSystem : InjectableFeature
    {
        public QuestsSystem(Contexts contexts)
        {
            Add(new ClearRewardClaimedQuestsSystem(contexts));
            Add(new InitHasFinishedStartingQuestsSystem(contexts));
            Add(new InitStartingQuestsProgressSystem(contexts));
            Add(new HandleStartingQuestProgressChangeSystem(contexts));
            Add(new SaveHasFinishedStartingQuestsSystem(contexts));
            Add(new SaveStartingQuestsProgressSystem(contexts));
            Add(new InitNextQuestAvailableDateSystem(contexts));
            Add(new InitLastQuestClaimedDateSystem(contexts));
            Add(new InitLastTimeQuestsVisibleDateSystem(contexts));
            Add(new InitQuestsTiersSystem(contexts));
            Add(new InitActiveQuestsSystem(contexts));
            Add(new IncreaseQuestTierSystem(contexts));
            Add(new SaveQuestsTiersSystem(contexts));
            Add(new HandleLastQuestSlotFreedSystem(contexts));
            Add(new RefreshTimeToNextQuestSystem(contexts));
            // GetQuestSystem runs after HandleLastQuestSlotFreedSystem and
            // RefreshTimeToNextQuestSystem, so it sees the cooldown state they update in the same
            // pass.
            Add(new GetQuestSystem(contexts));
            Add(new RemoveLastRerolledQuest(contexts));
            Add(new SetNextQuestAvailableDateSystem(contexts));
            Add(new SetLastQuestClaimedDateSystem(contexts));
            Add(new SaveNextQuestAvailableDateSystem(contexts));
            Add(new SaveLastQuestClaimedDateSystem(contexts));
            Add(new SaveLastTimeQuestsVisibleDateSystem(contexts));
            Add(new SaveActiveQuestsSystem(contexts));
            Add(new NotifyQuestListenersSystem(contexts));
            Add(new NotifyTimeToNextQuestListenersSystem(contexts));
            Add(new NotifyLastQuestClaimedDateListenersSystem(contexts));
            Add(new NotifyLastTimeQuestsVisibleDateListenersSystem(contexts));
            Add(new ResetOneRunQuestsSystem(contexts));
            Add(new PassDistanceQuestSystem(contexts));
            Add(new PassDistanceInBiomeQuestSystem(contexts));
            Add(new KillMonstersQuestSystem(contexts));
            Add(new CollectCoinsQuestSystem(contexts));
            Add(new CollectHeartsQuestSystem(contexts));
            Add(new UnlockBiomeQuestSystem(contexts));
            Add(new VisitBiomesQuestSystem(contexts));
            Add(new DestructibleQuestSystem(contexts));
            Add(new TrapKillsQuestSystem(contexts));
            Add(new CatchPickupDroppingNPCQuestSystem(contexts));
            Add(new AvoidTrapsQuestSystem(contexts));
            Add(new FlagQuestCompleteSystem(contexts));
        }
    }
}
