/*
 * Zeroes the quest currency and experience and empties the completed list, both at initialization
 * and on every entry into Gameplay, so the run-end totals cover a single run.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Analytics.TreasureData
{
	public class ResetQuestDataSystem : EnterGameStateSystem, IInitializeSystem, ISystem
	{
		private readonly List<string> _completed;

		public ResetQuestDataSystem(Contexts contexts) : base(contexts, GameState.Gameplay)
		{
			// This one list instance is cleared and reused on every reset rather than reallocated.
			this._completed = new List<string>(3);
		}

		protected override void OnEnter(GameState previous)
		{
			this.Reset();
		}

		public void Initialize()
		{
			this.Reset();
		}

		private void Reset()
		{
			this._completed.Clear();
			this._contexts.analytics.ReplaceTDQuestData(0, 0, this._completed);
		}
	}
}
