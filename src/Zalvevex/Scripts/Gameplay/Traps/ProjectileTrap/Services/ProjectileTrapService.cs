/*
 * Builds a projectile entity in the core context for a trap tile, choosing the source in order. A
 * projectile trap tile gives a random projectile marked as rolling. A cycle tile gives a
 * ShooterCycleTrapTile's projectile and velocity. A tile with a trap tile and a trap id gives a
 * RemoteShooterTrapTile's projectile and velocity. The projectile then starts at the tile's
 * position and copies its damage type if it has one.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Traps
{
    public class ProjectileTrapService
    {
        [Inject] private readonly Contexts _contexts;

        public CoreEntity CreateProjectile(TilesEntity entity)
        {
            var core = _contexts.core.CreateEntity();

            if (entity.hasProjectileTrap)
            {
                var trap = entity.projectileTrap.trapTile;
                var projectile = trap.GetProjectile();

                projectile.Create(core);
                core.isRollingProjectile = true;
            }
            else if (entity.hasCycleTrapTile)
            {
                var tile = entity.cycleTrapTile.instance as ShooterCycleTrapTile;
                var projectileAsset = tile.projectile;

                projectileAsset.Create(core);
                core.AddVelocity(tile.projectileVelocity);
                core.isShooterCycleTrapProjectile = true;
            }
            else if (entity.hasTrapTile && entity.hasTrapId)
            {
                var tile = entity.trapTile.instance as RemoteShooterTrapTile;
                var projectileAsset = tile.projectile;

                projectileAsset.Create(core);
                core.AddVelocity(tile.projectileVelocity);
            }

            core.AddPosition(entity.position.value);
            // Tile coords are the position's x and z rounded to the nearest int, so (2.6, 0, 4.4)
            // gives (3, 4).
            core.AddTileCoords(Mathf.RoundToInt(entity.position.value.x), Mathf.RoundToInt(entity.position.value.z));

            if (entity.hasDamageType)
            {
                core.AddDamageType(entity.damageType.value);
            }

            return core;
        }
    }
}
