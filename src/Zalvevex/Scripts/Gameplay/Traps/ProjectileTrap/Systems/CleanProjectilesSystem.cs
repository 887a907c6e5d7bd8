/*
 * On entering the GameOver state, flags every core entity with a Projectile component for
 * destruction, which removes all projectiles still in play.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Traps
{
    public class CleanProjectilesSystem : EnterGameStateSystem
    {
        private IGroup<CoreEntity> _group;

        public CleanProjectilesSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
            _group = contexts.core.GetGroup(CoreMatcher.Projectile);
        }

        protected override void OnEnter(GameState current)
        {
            foreach (var entity in _group)
            {
                entity.flagDestroy = true;
            }
        }
    }
}
