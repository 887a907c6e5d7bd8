/*
 * Mirrors the object spawner for pickups. Each tile that becomes a tileset child gets the pickup
 * its tileset defines at that cell, created as a core entity at the tile's position.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Board
{
    public class SpawnPickupOnChildSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;

        public SpawnPickupOnChildSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.TilesetChild);
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasTilesetChild;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                AddPickup(entity);
            }
        }

        private void AddPickup(TilesEntity tileEntity)
        {
            TilesetChildComponent child = tileEntity.tilesetChild;
            var pickup = child.parent.tilesetInstance.tileset.GetPickup(child.localPos);
            // A tile can receive both a pickup here and an object from SpawnObjectOnChildSystem,
            // since both systems react to the same component and both set the flag.
            if (pickup != null)
            {
                CoreEntity entity = _contexts.core.CreateEntity();
                pickup.Create(entity, tileEntity.position.value, true);
                tileEntity.flagDontSpawn = true;
            }
        }
    }
}
