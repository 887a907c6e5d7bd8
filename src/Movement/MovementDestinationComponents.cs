/*
 * Core-context data read by the movement systems: where a tween moves an entity and with which
 * DOTween ease, and which direction it turns toward and how fast.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

namespace Zalvevex.Movement
{
    [Core]
    public class MovementDestinationComponent : IComponent
    {
        public Vector3 value;
    }

    [Core]
    public class MovementEaseComponent : IComponent
    {
        public Ease value;
    }

    [Core]
    public class PreviousMovementDestinationComponent : IComponent
    {
        public Vector3 value;
    }

    [Core]
    public class RotationSpeedComponent : IComponent
    {
        /// <summary>
        /// Read as radians per second by RotateToTargetSystem.Turn; zero or less turns instantly.
        /// </summary>
        public float value;
    }

    [Core]
    public class RotationTargetComponent : IComponent
    {
        /// <summary>
        /// A direction, not a point; only x and z matter, and a vector with both zero leaves the
        /// rotation unchanged.
        /// </summary>
        public Vector3 value;
    }
}
