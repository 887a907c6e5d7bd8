/*
 * A cycle trap tile asset that also holds a projectile and its launch velocity. Create leaves the
 * entity setup to the base cycle trap, and IsSafe always reports the tile as unsafe.
 */
using UnityEngine;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Tiles/Basic Cycle Trap Tile")]
    public class ShooterCycleTrapTile : CycleTrapTile
    {
        public Projectile projectile;
        public float projectileVelocity;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
        }

        public override bool IsSafe()
        {
            return false;
        }

        private TrapType SetTrapType()
        {
            return TrapType.Random;
        }
    }
}
