/*
 * When a tile becomes a tileset child, asks the tileset for a board element at the tile's local
 * cell. If one is defined, it is created as a new core entity at the tile's world position.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.Board
{
    public class SpawnObjectOnChildSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;

        public SpawnObjectOnChildSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.TilesetChild);
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Drops tiles whose TilesetChild was removed again before this system ran.
            return entity.hasTilesetChild;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity entity in entities)
            {
                AddObject(entity);
            }
        }

        private void AddObject(TilesEntity tileEntity)
        {
            TilesetChildComponent child = tileEntity.tilesetChild;
            BoardElement tilesetObject = child.parent.tilesetInstance.tileset.GetObject(child.localPos);
            if (tilesetObject != null)
            {
                CoreEntity entity = _contexts.core.CreateEntity();
                tilesetObject.Create(entity, tileEntity.position.value, true);
                // Only tiles that actually received a tileset element get this flag; cells without
                // one leave the tile unchanged.
                tileEntity.flagDontSpawn = true;
            }
        }
    }
}
