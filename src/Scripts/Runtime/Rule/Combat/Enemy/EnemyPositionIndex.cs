/*
 * Position index over core entities that are enemies and have tile coordinates, built with the
 * board config.
 */
using Zalvevex.Board;

namespace Zalvevex.Combat
{
    public class EnemyPositionIndex : PositionIndex<CoreEntity>
    {
        public EnemyPositionIndex(BoardConfig boardConfig, Contexts contexts) : base(boardConfig, contexts.core.GetGroup(
            CoreMatcher.AllOf(CoreMatcher.Enemy, CoreMatcher.TileCoords)))
        {
        }
    }
}
