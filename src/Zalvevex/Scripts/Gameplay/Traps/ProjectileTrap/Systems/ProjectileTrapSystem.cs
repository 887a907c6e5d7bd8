/*
 * Groups the projectile trap systems into one feature that runs them in the order added. Setup and
 * launch come first, then the falling tile and map-exit checks, and then cleanup on game state
 * changes.
 */
using Zenject;

namespace Zalvevex.Traps
{
    public class ProjectileTrapSystem : InjectableFeature
    {
        public ProjectileTrapSystem(Contexts contexts)
        {
            Add(new InitProjectileTrapSystem(contexts));
            Add(new ScheduleStartProjectileSystem(contexts));
            Add(new StartProjectileSystem(contexts));
            Add(new StopProjectileOnFallingTileSystem(contexts));
            Add(new DestroyProjectileOnMapLeftSystem(contexts));
            Add(new CancelScheduledProjectilesSystem(contexts));
            Add(new CleanProjectilesSystem(contexts));
        }
    }
}
