/*
 * When the game leaves the Gameplay state, flags every core entity that has
 * ScheduledStartProjectile for destruction.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Traps
{
    public class CancelScheduledProjectilesSystem : ExitGameStateSystem
    {
        private IGroup<CoreEntity> _group;

        public CancelScheduledProjectilesSystem(Contexts contexts) : base(contexts, GameState.Gameplay)
        {
            _group = contexts.core.GetGroup(CoreMatcher.ScheduledStartProjectile);
        }

        protected override void OnExit(GameState current)
        {
            foreach (var entity in _group)
            {
                entity.flagDestroy = true;
            }
        }
    }
}
