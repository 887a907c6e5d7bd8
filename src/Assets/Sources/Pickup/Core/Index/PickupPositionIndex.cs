/*
 * Position index over core entities that have both Pickup and TileCoords, the components
 * BasicPickup.Create adds when it spawns a pickup.
 */
using Zalvevex.Board;
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    public class PickupPositionIndex : PositionIndex<CoreEntity>
    {
        public PickupPositionIndex(BoardConfig boardConfig, Contexts contexts) : base(boardConfig, contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.TileCoords)))
        {
            
        }
    }
}
