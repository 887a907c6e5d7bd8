/*
 * On every entry into the GameOver state, strips the Timer and CyclesTimer components from all
 * core entities, so no countdown carries over into the next run; tiles entities are not touched.
 */
namespace Zalvevex.Effect
{
    using Entitas;
    using UnityEngine;

    public class ResetCoreTimersSystem : EnterGameStateSystem
    {
        private readonly IGroup<CoreEntity> _timersGroup;
        private readonly IGroup<CoreEntity> _cycleTimersGroup;
        
        public ResetCoreTimersSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
            _timersGroup = contexts.core.GetGroup(CoreMatcher.Timer);
            _cycleTimersGroup = contexts.core.GetGroup(CoreMatcher.CyclesTimer);
        }

        protected override void OnEnter(GameState previous)
        {
            // Copies the group first, because each removal takes the entity out of the group.
            var entities = _timersGroup.GetEntities();
            
            foreach (var entity in entities)
            {
                entity.RemoveTimer();
            }

            entities = _cycleTimersGroup.GetEntities();
            
            foreach (var entity in entities)
            {
                entity.RemoveCyclesTimer();
            }
        }
    }
}
