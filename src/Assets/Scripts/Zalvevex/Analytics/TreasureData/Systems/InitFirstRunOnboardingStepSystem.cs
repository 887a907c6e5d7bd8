/*
 * Starts tracking the first-run onboarding step on entering PreGameplay straight from Preboot, but
 * only if the bonfire has not been visited. The step starts with a fail count of zero and the
 * current time since startup as its start.
 */
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class InitFirstRunOnboardingStepSystem : EnterGameStateSystem
	{
		[Inject]
		private readonly FirstRunService _firstRunService;

		public InitFirstRunOnboardingStepSystem(Contexts contexts) : base(contexts, GameState.PreGameplay)
		{
			this._contexts = contexts;
		}

		protected override void OnEnter(GameState previous)
		{
			if (!this._firstRunService.BonfireVisitied && previous == GameState.Preboot)
			{
				this._contexts.analytics.ReplaceTDOboardingStep("first_run", "first_run", 0, Time.realtimeSinceStartup);
			}
		}
	}
}
