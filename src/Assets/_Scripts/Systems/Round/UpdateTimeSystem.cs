/*
 * Each frame in Gameplay, adds the scaled frame time to the round's time, so the clock stops while
 * the time scale is 0 during a pause.
 */
using Entitas;
using UnityEngine;
using Cyririx.Round;

namespace Zalvevex.Round
{
    class UpdateTimeSystem : IExecuteSystem
    {
        private readonly Contexts _contexts;
        private MetaEntity roundEntity;

        public UpdateTimeSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Execute()
        {
            if ( _contexts.meta.gameState.current != GameState.Gameplay )
            {
                return;
            }

            roundEntity = _contexts.meta.roundEntity;
            roundEntity.ReplaceTime(roundEntity.time.value + Time.deltaTime);
        }
    }
}
