/*
 * Registers the analytics systems in one feature, and they run in the order they are added. Setup
 * and state-tracking systems come first and the event builders next. The system that forwards
 * queued events to the provider runs last, so events queued earlier in a pass are sent in that
 * same pass.
 */
namespace Zalvevex.Analytics.TreasureData
{
	public class TreasureDataSystem : InjectableFeature
	{
		public TreasureDataSystem(Contexts contexts) : base("Treasure Data System")
		{
			base.Add(new InitializeTreasureDataSystem(contexts));
			base.Add(new InitFirstRunOnboardingStepSystem(contexts));
			base.Add(new ResetQuestDataSystem(contexts));
			base.Add(new CollectQuestDataSystem(contexts));
			base.Add(new ApplyDoubleQuestSystem(contexts));
			base.Add(new UpdatePurchaseScreenSystem(contexts));
			base.Add(new AddSessionEventsSystem(contexts));
			base.Add(new AddPurchaseEventsSystem(contexts));
			base.Add(new AddRunEndEventSystem(contexts));
			base.Add(new AddAdEndEventSystem(contexts));
			base.Add(new UpdateFirstRunOnboardingStepSystem(contexts));
			base.Add(new AddFirstRunOnboardingStepSystem(contexts));
			base.Add(new AddEventsToTreasureDataSystem(contexts));
		}
	}
}
