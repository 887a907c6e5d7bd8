/*
 * Places random pickups on newly generated tiles. It reacts to tiles that have a biome and a
 * generation phase and are not Deadly, ForcedSafe or DontSpawn. Each validated tile on a valid
 * path draws one pickup from its biome's list. That pickup creates a core entity at the tile's
 * position, and the tile is then marked so it spawns no more.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Board;
using Zalvevex.Common.Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.Pickup
{
    public class SpawnPickupSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly BoardService _tileService;
        [Inject] private readonly PickupPositionIndex _positionIndex; 
        
        private readonly Contexts _contexts;

        public SpawnPickupSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.Biome, TilesMatcher.TileGenerationPhase)
                    .NoneOf(TilesMatcher.Deadly, TilesMatcher.ForcedSafe, TilesMatcher.DontSpawn));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // The filter rechecks state when the system executes and adds the valid-path and
            // Validated-phase conditions that the matcher lacks. Tiles still in an earlier phase
            // are skipped until a later phase change collects them again.
            return entity.isTile &&
                   entity.hasBiome &&
                   !entity.isDeadly &&
                   !entity.flagDontSpawn &&
                   entity.isValidPath &&
                   entity.hasTileGenerationPhase &&
                   entity.tileGenerationPhase.value == TileGenerationPhase.Validated;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var tileEntity in entities)
            {
                TrySpawnOnTile(tileEntity);
            }
        }

        private void TrySpawnOnTile(TilesEntity tileEntity)
        {
            var biome = tileEntity.biome.value;

            if (biome.pickups.Count == 0) return;

            // Random.Range with int arguments excludes the upper bound, so with three pickups the
            // index is 0, 1 or 2. A null entry or a failed CanSpawn returns before the flag is
            // set, leaving the tile empty and not marked.
            var pickup = biome.pickups[Random.Range(0, biome.pickups.Count)];
            
            if (pickup == null || !pickup.CanSpawn(tileEntity.position.value))
                return;

            
            var pickupEntity = _contexts.core.CreateEntity();
            pickup.Create(pickupEntity, tileEntity.position.value);

            // this will avoid spawning on the same spot twice, for example
            tileEntity.flagDontSpawn = true;
        }
    }
}
