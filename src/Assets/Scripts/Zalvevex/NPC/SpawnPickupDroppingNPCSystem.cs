/*
 * Spawns pickup-dropping NPCs on tiles as they become eligible. A tile triggers when it is a
 * valid-path tile with a biome and is neither deadly nor flagged DontSpawn. A random NPC config
 * from the biome's list is tried at the tile's position. On success the tile is flagged DontSpawn,
 * so it leaves the trigger and never spawns twice.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using UnityEngine;


namespace Zalvevex.NPC
{
    public class SpawnPickupDroppingNPCSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;

        public SpawnPickupDroppingNPCSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(
                TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.Biome, TilesMatcher.ValidPath)
                    .NoneOf(TilesMatcher.Deadly, TilesMatcher.DontSpawn));
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.isTile && entity.hasBiome && entity.isValidPath && !entity.isDeadly &&
                   !entity.flagDontSpawn;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            var position = Vector3.zero;
            foreach (var _entity in entities)
            {
                var biome = _entity.biome.value;
                // Biomes that list no NPC configs are skipped before any index is picked.
                if (biome.pickupDroppingNPCs.Count == 0)
                {
                    continue;
                }

                position = _entity.position.value;
                // Random.Range with int arguments excludes the upper bound, so the index always
                // lands inside the list.
                var config = biome.pickupDroppingNPCs[Random.Range(0, biome.pickupDroppingNPCs.Count)];

                // If the config refuses, the tile stays unflagged and can be tried again the next
                // time it triggers.
                if (config.CanSpawn(position, false))
                {
                    var entity = _contexts.core.CreateEntity();
                    config.Create(entity, position, false);
                    _entity.flagDontSpawn = true;
                }
            }
        }
    }
}
