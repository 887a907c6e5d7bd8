/*
 * Tile asset for a trap that is never safe and carries a projectile plus a velocity value;
 * creating it adds nothing beyond TrapTile.
 */
using UnityEngine;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Tiles/Remote Shooter Trap Tile")]
    public class RemoteShooterTrapTile : TrapTile
    {
        public Projectile projectile;
        public float projectileVelocity;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
        }

        public override bool IsSafe(){
            return false;
        }
    }
}
