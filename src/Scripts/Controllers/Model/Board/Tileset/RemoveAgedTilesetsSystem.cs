/*
 * Uses any collected Tile entity only as a trigger; the entity list itself is ignored. It then
 * checks every tileset instance against the player position and flags for destruction those the
 * player has moved far enough past.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class RemoveAgedTilesetsSystem : ReactiveSystem<TilesEntity>
    {
        private readonly IGroup<TilesEntity> _tilesetGroup;
        private readonly Contexts _contexts;
        [Inject] private readonly BoardConfig _boardConfig;

        public RemoveAgedTilesetsSystem(Contexts contexts) : base(contexts.tiles)
        {
            _tilesetGroup = contexts.tiles.GetGroup(TilesMatcher.TilesetInstance);
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.Tile);
        }

        protected override bool Filter(TilesEntity entity)
        {
            return true;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            CoreEntity player = _contexts.core.playerEntity;

            foreach (TilesEntity entity in _tilesetGroup)
            {
                var tileset = entity.tilesetInstance.tileset;

                // Shifts the player position back by the destroy distance plus one tile on each
                // axis. With origin (0,0,0), size 4x4, distance 3, tileSize 1 and the player at
                // (9,0,2), x is 5, which exceeds 4, so the tileset is flagged. Passing the limit
                // on either axis alone is enough.
                Vector3 pos = player.position.value
                              - entity.tilesetInstance.origin
                              - Vector3.one * (_boardConfig.tileDestroyDistance + _boardConfig.tileSize);
                if (pos.x > tileset.size.x ||
                    pos.z > tileset.size.y)
                {
                    entity.flagDestroy = true;
                }
            }

        }
    }
}
