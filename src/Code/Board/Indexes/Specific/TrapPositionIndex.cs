/*
 * Indexes core entities by grid cell. It is fed by the group of entities that have both Trap and
 * TileCoords, so each trap can be looked up by its tile position.
 */
using Zalvevex.Board;

namespace Zalvevex.Traps
{
    public class TrapPositionIndex : PositionIndex<CoreEntity>
    {
        public TrapPositionIndex(BoardConfig boardConfig, Contexts contexts) : base(boardConfig, GetTrigger(contexts))
        {
        }

        private static Entitas.IGroup<CoreEntity> GetTrigger(Contexts contexts)
        {
            var trigger = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Trap,
                CoreMatcher.TileCoords));
            return trigger;
        }
    }
}
