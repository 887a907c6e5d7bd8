/*
 * Builds the onboarding-step-completed event from the user id, the tracked onboarding step and the
 * player's meta level. A single dictionary is allocated at injection, then cleared and refilled on
 * every call. Each call therefore returns the same instance and overwrites what the previous call
 * put in it.
 */
using System.Collections.Generic;
using Zalvevex.Common;
using TD;
using UnityEngine;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class TDOnboardingEventBuilderService
	{
		private Dictionary<string, object> _onboardingColums;

		private Contexts _contexts;

		private const string Common = "Common";

		private const string Rare = "Rare";

		private const string Epic = "Epic";

		private const string On = "on";

		private const string Off = "off";

		[Inject]
		private void Inject(Contexts contexts)
		{
			this._onboardingColums = new Dictionary<string, object>(14);
			this._contexts = contexts;
		}

		public Dictionary<string, object> BuildEvent()
		{
			this._onboardingColums.Clear();
			string value = TreasureDataEventNames.onboardingStepCompleted;
			this._onboardingColums.Add(TreasureDataEventKeys.eventName, value);
			string value2 = this._contexts.meta.userId.value;
			this._onboardingColums.Add(TreasureDataEventKeys.playerId, value2);
			TDOboardingStepComponent tDOboardingStep = this._contexts.analytics.tDOboardingStep;
			string name = tDOboardingStep.name;
			this._onboardingColums.Add(TreasureDataEventKeys.stepName, name);
			string id = tDOboardingStep.id;
			this._onboardingColums.Add(TreasureDataEventKeys.stepId, id);
			int failCount = tDOboardingStep.failCount;
			this._onboardingColums.Add(TreasureDataEventKeys.failCount, failCount);
			// Time spent is measured from the step's recorded start: a step started at 12.5
			// seconds and built at 72.5 gives 60.
			float num = Time.realtimeSinceStartup - tDOboardingStep.timeStarted;
			this._onboardingColums.Add(TreasureDataEventKeys.timeSpent, num);
			SecureInt value3 = this._contexts.meta.metaLevel.value;
			// The level is unwrapped from SecureInt so that a plain int is stored.
			this._onboardingColums.Add(TreasureDataEventKeys.playerLevel, value3.Value);
			return this._onboardingColums;
		}
	}
}
