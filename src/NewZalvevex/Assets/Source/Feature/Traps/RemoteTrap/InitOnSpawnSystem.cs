/*
 * When a trap tile with an id spawns during gameplay, resets its deadly flag to the TrapTile
 * asset's startsDeadly value, before InitBehaviourOnSpawnSystem reads that flag.
 */
using Entitas;
using UnityEngine;
using Zenject;
using Zalvevex.Board;
using System.Collections.Generic;
using Zalvevex.Common;

namespace Zalvevex.Traps.RemoteTrap
{
    public class InitOnSpawnSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;

        [Inject]
        private readonly CycleTrapService _cycleTrapService;

        public InitOnSpawnSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Actor, TilesMatcher.TrapId));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Requires the TrapTile link as well as actor and id; tiles created outside Gameplay
            // keep whatever deadly state they had.
            return entity.hasActor && entity.hasTrapId && entity.hasTrapTile && _contexts.meta.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity tile in entities)
            {
                tile.isDeadly = tile.trapTile.instance.startsDeadly;
            }
        }  
    }
}
