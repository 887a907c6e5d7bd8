/*
 * Each frame in Gameplay, adds the player's speed times the frame time to the round distance.
 */
using Entitas;
using UnityEngine;
using Cyririx.Round;

namespace Zalvevex.Round
{
    class UpdateDistanceSystem : IExecuteSystem
    {
        private readonly Contexts _contexts;

        public UpdateDistanceSystem( Contexts contexts )
        {
            _contexts = contexts;
        }

        public void Execute()
        {
            if ( _contexts.meta.gameState.current != GameState.Gameplay )
            {
                return;
            }

            CoreEntity playerEntity = _contexts.core.playerEntity;
            // A player entity must exist; if it has no speed component, no distance is added.
            if ( !playerEntity.hasSpeed )
            {
                return;
            }

            // For example, speed 10 with a 0.02 s frame adds 0.2, and a time scale of 0 adds
            // nothing.
            float distanceDelta = playerEntity.speed.value * Time.deltaTime;
            MetaEntity roundEntity = _contexts.meta.roundEntity;
            roundEntity.ReplaceDistance( distanceDelta + roundEntity.distance.value );
        }
    }
}
