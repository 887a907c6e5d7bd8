/*
 * Puts a player entity into its start-of-round state.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex 
{
    public class PlayerService
    {
        [Inject]
        private readonly Contexts _contexts;
        
        [Inject]
        private readonly PlayerConfig _playerConfig;

        /// <summary>
        /// Replace works on both a fresh entity and an existing player. The result faces back and
        /// moves forward, sits at the origin on tile (0,0), and takes its speed from the config and
        /// its level from the meta context.
        /// </summary>
        public void ResetPlayer(CoreEntity playerEntity)
        {
            playerEntity.isPlayer = true;
            playerEntity.isGrounded = true;
            
            var zero = new Vector3(0, 0, 0);
            playerEntity.ReplaceMovementDirection(zero + Vector3.forward);
            playerEntity.ReplaceRotation(Vector3.back);
            playerEntity.ReplaceRotationTarget(Vector3.back);
            playerEntity.ReplaceLevel(_contexts.meta.metaLevel.value);
            playerEntity.ReplacePosition(zero);
            playerEntity.ReplaceTileCoords(0,0);
            playerEntity.ReplaceSpeed(_playerConfig.parameters.speed);
            playerEntity.ReplaceEnemiesKilledCount(0);
            playerEntity.ReplaceRotationSpeed(_playerConfig.parameters.rotationSpeed);
            playerEntity.ReplaceMovementEase(_playerConfig.parameters.movementEase);
            
            // Guarded because removing an absent component throws; clearing Killed lets
            // UpdatePlayerSpeedSystem update speed again.
            if (playerEntity.hasKilled)
            {
                playerEntity.RemoveKilled();
            }
        }
    }
}
