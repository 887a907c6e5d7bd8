/*
 * Increments the onboarding step's fail count each time PreGameplay is entered from any state
 * other than Preboot before the bonfire is visited. The step's name, id and start time are kept,
 * so for example a count of 1 becomes 2.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class UpdateFirstRunOnboardingStepSystem : EnterGameStateSystem
	{
		[Inject]
		private readonly FirstRunService _firstRunService;

		public UpdateFirstRunOnboardingStepSystem(Contexts contexts) : base(contexts, GameState.PreGameplay)
		{
			this._contexts = contexts;
		}

		protected override void OnEnter(GameState previous)
		{
			if (!this._firstRunService.BonfireVisitied && previous != GameState.Preboot)
			{
				// Requires the step component to be set already, which
				// InitFirstRunOnboardingStepSystem does on the first PreGameplay entry.
				TDOboardingStepComponent tDOboardingStep = this._contexts.analytics.tDOboardingStep;
				this._contexts.analytics.ReplaceTDOboardingStep(tDOboardingStep.name, tDOboardingStep.id, tDOboardingStep.failCount + 1, tDOboardingStep.timeStarted);
			}
		}
	}
}
