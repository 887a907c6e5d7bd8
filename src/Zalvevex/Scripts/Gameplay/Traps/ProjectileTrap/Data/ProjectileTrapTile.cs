/*
 * Trap tile asset that marks its tile entity as a trap and sets flagDontSpawn. The tile is deadly
 * unless IsSafe returns true, and it is linked back to this asset. GetProjectile picks one of its
 * projectiles at random, with the upper bound excluded.
 */
using Zalvevex.Traps.CycleTrap;
using UnityEngine;
using Zenject;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Tiles/Projectile Trap Tile")]
    public class ProjectileTrapTile : TrapTile
    {
        public Projectile[] projectiles;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
            entity.isTrap = true;
            entity.flagDontSpawn = true;
            entity.isDeadly = !IsSafe();
            entity.AddProjectileTrap(this);
        }

        public Projectile GetProjectile()
        {
            return projectiles[Random.Range(0, projectiles.Length)];
        }
    }
}
