/*
 * Makes the camera target head where the player is heading: whenever the player's movement
 * destination changes, the same destination is copied to the camera target entity.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex;

namespace Zalvevex.GameCamera
{
    public class MoveCameraTargetSystem : ReactiveSystem<CoreEntity>
    {
        readonly Contexts _contexts;

        public MoveCameraTargetSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(
                CoreMatcher.AllOf(CoreMatcher.MovementDestination, CoreMatcher.Player)
                );
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPlayer && entity.hasMovementDestination;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            // Only the unique player entity matches the collector, so the first entry is the
            // player.
            CoreEntity player = entities[0];
            CoreEntity cameraTarget = _contexts.core.cameraTargetEntity;
            cameraTarget.ReplaceMovementDestination(player.movementDestination.value);
        }
    }
}
