/*
 * Keeps the camera target moving at the player's pace: each time the player's speed is replaced,
 * the camera target gets the same speed value.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex;

namespace Zalvevex.GameCamera
{
    public class UpdateCameraTargetSpeedSystem : ReactiveSystem<CoreEntity>
    {
        readonly Contexts _contexts;

        public UpdateCameraTargetSpeedSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(
                CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.Speed)
                );
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPlayer && entity.hasSpeed;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            CoreEntity cameraTarget = _contexts.core.cameraTargetEntity;
            // Reads the player's current speed, so several changes in one frame collapse into the
            // latest value.
            CoreEntity player = entities[0];
            cameraTarget.ReplaceSpeed(player.speed.value);
        }
    }
}
