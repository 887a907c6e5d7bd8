/*
 * Per-frame velocity movement for core entities: Velocity is a scalar clamped to MaxVelocity,
 * applied along MovementDirection over the frame time while TileCoords follow, and used to decide
 * when to turn toward the direction of travel through RotateToTargetSystem.Turn. The distance
 * moved equals velocity × deltaTime only for a unit direction, such as the normalised one
 * MoveToDestinationSystem writes. The clamp limits this frame's movement only if
 * LimitVelocitySystem runs before ApplyVelocitySystem.
 */
using Entitas;
using UnityEngine;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Movement
{
    /// <summary>
    /// Clamps only from above; negative velocities are left as they are.
    /// </summary>
    public class LimitVelocitySystem : IExecuteSystem
    {
        private readonly IGroup<CoreEntity> _group;

        public LimitVelocitySystem(Contexts contexts)
        {
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Velocity, CoreMatcher.MaxVelocity));
        }

        public void Execute()
        {
            foreach (CoreEntity entity in _group.GetEntities())
            {
                if (entity.velocity.value > entity.maxVelocity.value)
                {
                    entity.ReplaceVelocity(entity.maxVelocity.value);
                }
            }
        }
    }

    // Moves an entity along its MovementDirection at its Velocity; its TileCoords follow.
    public class ApplyVelocitySystem : IExecuteSystem
    {
        [Inject] private readonly BoardService _boardService;
        private readonly IGroup<CoreEntity> _group;

        public ApplyVelocitySystem(Contexts contexts)
        {
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Velocity, CoreMatcher.MovementDirection, CoreMatcher.Position));
        }

        public void Execute()
        {
            foreach (CoreEntity entity in _group.GetEntities())
            {
                // Stationary entities skip both the position and the tile update.
                if (entity.velocity.value == 0f)
                {
                    continue;
                }
                // Example: direction (1,0,0), velocity 3 and a 0.02 s frame move the entity 0.06
                // units along x.
                Vector3 position = entity.position.value + entity.movementDirection.value * (entity.velocity.value * Time.deltaTime);
                entity.ReplacePosition(position);
                Vector2Int coords = _boardService.GetTileCoords(position);
                // TileCoords are only replaced, never added, and only when the tile actually
                // changes, to avoid needless replace events.
                if (entity.hasTileCoords && (entity.tileCoords.x != coords.x || entity.tileCoords.y != coords.y))
                {
                    entity.ReplaceTileCoords(coords.x, coords.y);
                }
            }
        }
    }

    // Turns a moving entity toward its MovementDirection at FacingVelocity's speed.
    public class FaceVelocitySystem : IExecuteSystem
    {
        private readonly IGroup<CoreEntity> _group;

        public FaceVelocitySystem(Contexts contexts)
        {
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.FacingVelocity, CoreMatcher.Velocity, CoreMatcher.MovementDirection, CoreMatcher.Rotation));
        }

        public void Execute()
        {
            foreach (CoreEntity entity in _group.GetEntities())
            {
                // Turning happens only while moving, so a stopped entity keeps its last facing;
                // FacingVelocity.speed is passed as Turn's radians per second, so zero or less
                // snaps instantly.
                if (entity.velocity.value != 0f)
                {
                    RotateToTargetSystem.Turn(entity, entity.movementDirection.value, entity.facingVelocity.speed);
                }
            }
        }
    }
}
