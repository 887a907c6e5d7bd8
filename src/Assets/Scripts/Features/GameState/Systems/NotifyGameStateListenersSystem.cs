/*
 * Tells every registered game state listener about game state changes. Replacing the GameState
 * component counts as an Added event for the collector, so each SetState call triggers this
 * system.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex
{
    public class NotifyGameStateListenersSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _listenerGroup;

        public NotifyGameStateListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listenerGroup = _contexts.meta.GetGroup(MetaMatcher.GameStateListener);
        }
        
        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.GameState.Added());
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasGameState;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            var listenerEntities = _listenerGroup.GetEntities();
            // The state is read when the system executes, so several changes between runs reach
            // listeners as one call. For example, Preboot to PreGameplay to MainMenu in one frame
            // gives only (PreGameplay, MainMenu).
            var gameState = _contexts.meta.gameState;
            foreach (var listenerEntity in listenerEntities)
            {
                listenerEntity.gameStateListener.listener
                    .StateChanged(gameState.previous, gameState.current);
            }
        }
    }
}
