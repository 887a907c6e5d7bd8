/*
 * Tile asset that marks its entity as a trap, sets its initial deadly state and links the entity
 * back to this asset.
 */
using UnityEngine;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Tiles/Trap Tile")]
    public class TrapTile : DeadlyTile
    {
        public bool startsDeadly = false;
        public int trapId = -1;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
            entity.isDeadly = startsDeadly;
            entity.isTrap = true;
            entity.flagDontSpawn = true;
            // The default -1 leaves the entity without a TrapId, so switch collisions, which match
            // on TrapId, cannot address it.
            if (trapId >= 0)
                entity.AddTrapId(trapId);
            
            entity.AddTrapTile(this);
        }

        public override bool IsSafe(){
            return false;
        }
    }
}
