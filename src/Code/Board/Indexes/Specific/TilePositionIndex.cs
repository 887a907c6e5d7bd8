/*
 * Indexes tiles entities by grid cell. It is fed by the group of entities that have both Tile and
 * TileCoords, and BoardService and the safe path systems query it.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Board
{
    public class TilePositionIndex : PositionIndex<TilesEntity>
    {
        public TilePositionIndex(BoardConfig boardConfig, Contexts contexts) : base(boardConfig, GetTrigger(contexts))
        {
        }

        private static IGroup<TilesEntity> GetTrigger(Contexts contexts)
        {
            var trigger = contexts.tiles.GetGroup(TilesMatcher.AllOf(TilesMatcher.Tile,
                TilesMatcher.TileCoords));
            return trigger;
        }
    }
}
