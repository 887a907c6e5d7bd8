/*
 * Tutorial condition that is fulfilled when the player's y position equals the y position of the
 * tile found at the player's tile coordinates.
 */
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Player Grounded Condition")]
    public class PlayerGroundedCondition : Zalvevex.Conditions.Condition
    {
        [Inject] private readonly TilePositionIndex _tilesPositionIndex;
        
        public override bool IsFulfilled()
        {
            // The injected index must be bound before IsFulfilled runs, since the player's tile is
            // looked up through it.
            var centralTile = _tilesPositionIndex.Get(_contexts.core.playerEntity.tileCoords);
            var elevation = centralTile.position.value.y;
            var playerY = _contexts.core.playerEntity.position.value.y;
            
            // The values are compared exactly, so any y difference at all reads as not grounded.
            return playerY == elevation;
        }
    }
}
