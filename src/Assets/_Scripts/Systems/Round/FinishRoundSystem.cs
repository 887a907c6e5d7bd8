/*
 * Reacts when the core player entity gains Killed. It schedules a switch to GameOver through a new
 * core entity that holds the delayed state change and a 0.5 timer, leaving the actual switch to
 * whatever processes those components.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Round
{
    public class FinishRoundSystem : ReactiveSystem<CoreEntity>
    {
        private Contexts _contexts;

        [ Inject ] private readonly GameStateService _gameStateService;

        public FinishRoundSystem( Contexts contexts ) : base( contexts.core )
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger( IContext<CoreEntity> context )
        {
            var matcher = CoreMatcher.AllOf( CoreMatcher.Player, CoreMatcher.Killed );
            return context.CreateCollector( matcher );
        }

        protected override bool Filter( CoreEntity entity )
        {
            // Both components are rechecked because the entity may have lost one after it was
            // collected.
            return entity.isPlayer && entity.hasKilled;
        }

        protected override void Execute( List<CoreEntity> entities )
        {
            // Only one scheduling entity is created per batch, however many player entities were
            // collected.
            var roundEntity = _contexts.core.CreateEntity();
            roundEntity.AddDelayedGameStateChange( GameState.GameOver );
            roundEntity.AddTimer( 0.5f );
        }
    }
}
