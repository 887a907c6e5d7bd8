/*
 * When a trap tile with an id spawns during gameplay, puts its behaviour into the state matching
 * the tile's deadliness: Enable if deadly, Disable otherwise. It runs after InitOnSpawnSystem in
 * RemoteTrapSystem, so it reads the deadly state that system has just set.
 */
using Entitas;
using UnityEngine;
using Zenject;
using Zalvevex.Board;
using Zalvevex.Common;
using System.Collections.Generic;

namespace Zalvevex.Traps.RemoteTrap
{
    public class InitBehaviourOnSpawnSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;

        [Inject]
        private readonly CycleTrapService _cycleTrapService;

        public InitBehaviourOnSpawnSystem( Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Actor, TilesMatcher.TrapId));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Tiles created outside the Gameplay state are ignored.
            return entity.hasActor && entity.hasTrapId && entity.hasTrapTile && _contexts.meta.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity tile in entities)
            {
                InitBehaviour(tile); 
            }
        }

        protected void InitBehaviour(TilesEntity e)
        {
            bool isOn = e.isDeadly;
            // Needs a TrapBehaviour component, which AddTrapBehaviourSystem adds in an earlier
            // step of TrapsSystem.
            ITrapBehaviour trapBehaviour = e.trapBehaviour.instance;
            if (!isOn)
                trapBehaviour.Disable();
            else
                trapBehaviour.Enable();
        } 
    }
}
