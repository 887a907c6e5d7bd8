/*
 * Assembles the revive systems into one feature. Entitas runs them in the order they are added, so
 * within a pass a state set by an earlier system reaches the later reactive systems. For example,
 * a confirmation reaches ConfirmReviveSystem, RebuildBoardSystem and the listeners in the same
 * frame.
 */
using Zalvevex;
using Zalvevex.Analytics;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.Revive {
  public class ReviveSystem : InjectableFeature {
    public ReviveSystem(Contexts contexts) : base("ReviveSystems") {

      // Init
      Add(new InitReviveSystem(contexts));
      Add(new InitHasFreeReviveSystem(contexts));
      // Placed ahead of the systems that react to revive states, so a delayed state it applies is
      // seen by them in the same pass.
      Add(new HandleReviveDelaySystem(contexts));
      Add(new StartReviveFlowSystem(contexts));

      // Revive 
      Add(new ShowReviveModalSystem(contexts));
      Add(new HandleReviveModalDisplayedSystem(contexts));
      Add(new CountdownReviveModalSystem(contexts));
      Add(new EnableFreeReviveSystem(contexts));
      Add(new HandleFreeReviveSystem(contexts));
      Add(new HandleReviveForAdSystem(contexts));
      Add(new HandleReviveForCurrencySystem(contexts));
      Add(new AnalyticsLogFreeReviveSystem(contexts));
      Add(new AnalyticsLogReviveForAdSystem(contexts));
      Add(new AnalyticsLogReviveForGoldSystem(contexts));

      Add(new ConfirmReviveSystem(contexts));
      Add(new RejectReviveSystem(contexts));
      Add(new ReviveWaitForUserInputSystem(contexts));
      Add(new ConsumeReviveSystem(contexts));
      Add(new RebuildBoardSystem(contexts));
      Add(new NotifyRebuildBoardListenersSystem(contexts));
      Add(new ResumeGameSystem(contexts));
      Add(new AnalyticsLogReviveCountSystem(contexts));

      // Reset
      Add(new ResetReviveStateSystem(contexts));
      // Last in the feature, so listeners see the state after every other revive system has run.
      Add(new NotifyReviveStateListenersSystem(contexts));
    }
  }
}
