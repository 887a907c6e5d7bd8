/*
 * Moves core entities in three styles and keeps grounded ones on their tiles. A
 * MovementDestination is played out as one tween whose duration comes from distance and Speed, a
 * DestinationTargetEntity is chased a little each frame, and RotationTarget or FaceDestination
 * turns the heading each frame. The systems share state only through components: removing
 * MovementDestination on arrival is what stops destination facing and lets GroundedSystem set the
 * height again. Headings are horizontal, with yaw measured from +z toward +x.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using UnityEngine;
using Zalvevex.Board;
using Zalvevex.Movement;
using Zalvevex.Tweens;
using Zenject;

namespace Zalvevex
{
    public class MovementSystem : InjectableFeature
    {
        public MovementSystem(Contexts contexts)
        {
            Add(new MoveToDestinationSystem(contexts));
            Add(new MoveToTargetEntitySystem(contexts));
            Add(new RotateToTargetSystem(contexts));
            Add(new MovementCoreSystem(contexts));
            Add(new GroundedSystem(contexts));
        }
    }
}

namespace Zalvevex.Movement
{
    // One step toward MovementDestination at the entity's Speed with its MovementEase, heading in its MovementDirection; TileCoords
    // name the destination's tile from the step's start (walk cycles count steps begun), and on arrival the destination goes.
    public class MoveToDestinationSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private readonly TweenService _tweenService;
        [Inject] private readonly BoardService _boardService;

        public MoveToDestinationSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            // Entitas re-adds an entity to its group when a component is replaced, so retargeting
            // mid-step also triggers and starts a new tween from the current position.
            return context.CreateCollector(CoreMatcher.MovementDestination);
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Speed above zero keeps the division in Move finite; an entity without Speed keeps
            // its destination untouched.
            return entity.hasMovementDestination && entity.hasPosition && entity.hasSpeed && entity.speed.value > 0f;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (CoreEntity entity in entities)
            {
                Move(entity);
            }
        }

        private void Move(CoreEntity entity)
        {
            Vector3 from = entity.position.value;
            Vector3 to = entity.movementDestination.value;
            // Example: from (0,0,0) to (3,0,4) at speed 2 gives distance 5 and a 2.5 second tween;
            // a zero distance gives a zero duration.
            float duration = Vector3.Distance(from, to) / entity.speed.value;
            Ease ease = entity.hasMovementEase ? entity.movementEase.value : Ease.Linear;
            // Only the horizontal part sets the heading, so a step that changes height alone
            // leaves MovementDirection as it is.
            Vector3 step = new Vector3(to.x - from.x, 0f, to.z - from.z);
            // Replacing only on a real change matters because Entitas raises replace events even
            // for an equal value, which would re-trigger systems watching direction.
            if (entity.hasMovementDirection && step != Vector3.zero && step.normalized != entity.movementDirection.value)
            {
                entity.ReplaceMovementDirection(step.normalized);
            }
            Vector2Int coords = _boardService.GetTileCoords(to);
            if (entity.hasTileCoords && (entity.tileCoords.x != coords.x || entity.tileCoords.y != coords.y))
            {
                entity.ReplaceTileCoords(coords.x, coords.y);
            }
            // Each update recomputes the position from the captured start and end, with t as the
            // interpolation factor (0 at from, 1 at to).
            _tweenService.Play(entity, duration, ease,
                t => entity.ReplacePosition(from + (to - from) * t),
                () => Arrive(entity, to));
        }

        private void Arrive(CoreEntity entity, Vector3 to)
        {
            // Snapping exactly onto the destination means no eased update can leave a small offset
            // before GroundedSystem takes over height again.
            entity.ReplacePosition(to);
            entity.RemoveMovementDestination();
        }
    }

    // Pulls an entity toward another one (the magnet's coins) at its Speed.
    public class MoveToTargetEntitySystem : IExecuteSystem
    {
        private readonly IGroup<CoreEntity> _group;

        public MoveToTargetEntitySystem(Contexts contexts)
        {
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.DestinationTargetEntity, CoreMatcher.Position, CoreMatcher.Speed));
        }

        public void Execute()
        {
            // GetEntities returns an array, so removing DestinationTargetEntity mid-loop, which
            // drops the entity from the group, does not disturb iteration.
            foreach (CoreEntity entity in _group.GetEntities())
            {
                CoreEntity target = entity.destinationTargetEntity.value;
                // A target that is no longer enabled (destroyed, in Entitas) or has lost its
                // position ends the chase, and the entity stays where it is.
                if (!target.isEnabled || !target.hasPosition)
                {
                    entity.RemoveDestinationTargetEntity();
                    continue;
                }
                Vector3 offset = target.position.value - entity.position.value;
                float step = entity.speed.value * Time.deltaTime;
                float distance = offset.magnitude;
                // Snapping within one frame's step prevents overshoot and avoids dividing by a
                // zero distance; example: 0.3 units away at speed 5 with a 0.1 s frame gives a
                // step of 0.5, so the entity lands on the target.
                entity.ReplacePosition(distance <= step ? target.position.value : entity.position.value + offset / distance * step);
            }
        }
    }

    // Turns Rotation toward RotationTarget at RotationSpeed (radians per second; none turns at once), or toward the destination for FaceDestination.
    public class RotateToTargetSystem : IExecuteSystem
    {
        private readonly IGroup<CoreEntity> _group;

        public RotateToTargetSystem(Contexts contexts)
        {
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Rotation).AnyOf(CoreMatcher.RotationTarget, CoreMatcher.FaceDestination));
        }

        public void Execute()
        {
            foreach (CoreEntity entity in _group.GetEntities())
            {
                // An explicit RotationTarget wins over FaceDestination; a FaceDestination entity
                // turns only while it has a MovementDestination, so it stops turning on arrival.
                if (entity.hasRotationTarget)
                {
                    Turn(entity, entity.rotationTarget.value, entity.hasRotationSpeed ? entity.rotationSpeed.value : 0f);
                }
                else if (entity.hasMovementDestination && entity.hasPosition)
                {
                    Turn(entity, entity.movementDestination.value - entity.position.value, entity.faceDestination.value);
                }
            }
        }

        /// <summary>
        /// Public and static so FaceVelocitySystem can reuse it; target is a direction and only its
        /// x and z are used.
        /// </summary>
        public static void Turn(CoreEntity entity, Vector3 target, float speed)
        {
            // A zero or purely vertical direction has no heading, so the rotation is left alone
            // instead of snapping to Atan2(0, 0).
            if (target.x == 0f && target.z == 0f)
            {
                return;
            }
            Vector3 forward = entity.rotation.forward;
            float angle = MathF.Atan2(forward.x, forward.z);
            float goal = MathF.Atan2(target.x, target.z);
            float delta = goal - angle;
            // Wraps delta into [-π, π] so the turn takes the short way; example: angle 170°, goal
            // -170° gives -340°, which rounds to -1 turn, so delta becomes 20°.
            delta -= MathF.Round(delta / (2f * MathF.PI)) * 2f * MathF.PI;
            // Already facing the goal returns early only when forward is flat; a tilted forward is
            // still rewritten as a horizontal one.
            if (MathF.Abs(delta) < 1e-4f && forward.y == 0f)
            {
                return;
            }
            float step = speed * Time.deltaTime;
            // A negative speed also snaps at once; otherwise the heading moves by at most speed ×
            // deltaTime, e.g. speed π over a 0.02 s frame turns about 0.063 radians.
            angle = speed <= 0f || MathF.Abs(delta) <= step ? goal : angle + MathF.Sign(delta) * step;
            entity.ReplaceRotation(new Vector3(MathF.Sin(angle), 0f, MathF.Cos(angle)));
        }
    }

    // A grounded entity that is not stepping somewhere stands at its tile's height (tiles rise into place and fall away).
    public class GroundedSystem : IExecuteSystem
    {
        [Inject] private readonly TilePositionIndex _tileIndex;
        private readonly IGroup<CoreEntity> _group;

        public GroundedSystem(Contexts contexts)
        {
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Grounded, CoreMatcher.Position, CoreMatcher.TileCoords)
                .NoneOf(CoreMatcher.MovementDestination));
        }

        public void Execute()
        {
            foreach (CoreEntity entity in _group.GetEntities())
            {
                // With no tile at the entity's coordinates the height is left unchanged.
                TilesEntity tile = _tileIndex.Get(entity.tileCoords.x, entity.tileCoords.y);
                Vector3 position = entity.position.value;
                // Only y follows the tile, and the replace is skipped when it already matches to
                // avoid needless replace events.
                if (tile != null && tile.position.value.y != position.y)
                {
                    entity.ReplacePosition(new Vector3(position.x, tile.position.value.y, position.z));
                }
            }
        }
    }
}
