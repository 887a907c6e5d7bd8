/*
 * Sends an onboarding-step-completed event each time the first-run service signals that the
 * bonfire was unlocked. Initialize subscribes the handler, and every signal builds a fresh
 * onboarding snapshot and queues it through TDService as an event entity.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class AddFirstRunOnboardingStepSystem : IInitializeSystem, ISystem
	{
		[Inject]
		private readonly FirstRunService _firstRunService;

		[Inject]
		private readonly TDOnboardingEventBuilderService _builder;

		[Inject]
		private readonly TDService _tdService;

		public AddFirstRunOnboardingStepSystem(Contexts contexts)
		{
		}

		public void Initialize()
		{
			this._firstRunService.BonfireUnlocked.Add(new System.Action(this.FirstRunOnboardingStepCompleted));
		}

		private void FirstRunOnboardingStepCompleted()
		{
			Dictionary<string, object> ev = this._builder.BuildEvent();
			this._tdService.AddEvent(ev, null, null);
		}
	}
}
