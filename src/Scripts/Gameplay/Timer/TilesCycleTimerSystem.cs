/*
 * Ticks the CyclesTimer component in both the tiles and core contexts each time the player's
 * TileCoords is added or replaced, using the generated component accessors.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory;

namespace Zalvevex.Timer
{
	public class TilesCycleTimerSystem : ReactiveSystem<CoreEntity>
	{
		private readonly IGroup<TilesEntity> _cycleTimers;
		private readonly IGroup<CoreEntity> _cycleCoreTimers;

		public TilesCycleTimerSystem(Contexts contexts) : base(contexts.core)
		{
			// The context keeps both groups live, so entities that gain CyclesTimer later are
			// picked up.
			_cycleTimers = contexts.tiles.GetGroup(TilesMatcher.CyclesTimer);
			_cycleCoreTimers = contexts.core.GetGroup(CoreMatcher.CyclesTimer);
		}

		protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
		{
			return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.TileCoords, CoreMatcher.Player).Added());
		}

		protected override bool Filter(CoreEntity entity)
		{
			return entity.isPlayer && entity.hasTileCoords;
		}

		protected override void Execute(List<CoreEntity> entities)
		{
			// Both snapshots are taken before any removal, and tiles are processed before core.
			// The collected entity list is not used, so one batch counts as one cycle.
			var entityArray = _cycleTimers.GetEntities();
			var coreEntityArray = _cycleCoreTimers.GetEntities();

			foreach (var e in entityArray)
			{
				var timerComponent = e.cyclesTimer;
				var timeLeft = timerComponent.cyclesLeft - 1;

				// A timer that reaches zero is removed rather than stored: 2 becomes 1 and stays,
				// while 1 becomes 0 and is removed.
				if (timeLeft <= 0)
				{
					e.RemoveCyclesTimer();
					continue;
				}

				e.ReplaceCyclesTimer(timeLeft);
			}
			
			foreach (var e in coreEntityArray)
			{
				var timerComponent = e.cyclesTimer;
				var timeLeft = timerComponent.cyclesLeft - 1;

				if (timeLeft <= 0)
				{
					e.RemoveCyclesTimer();
					continue;
				}

				e.ReplaceCyclesTimer(timeLeft);
			}
		}
	}
}
