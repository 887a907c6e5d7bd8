/*
 * Declares the Entitas data components of the core context that movement systems read and write;
 * each holds values and no behavior. ApplyAccelerationSystem adds acceleration, scaled by the
 * frame time, to velocity, so both are scalars.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Movement
{
    [Core] 
    public class AccelerationComponent : IComponent
    {
        public float value;
    }

    [Core]
    public class FacingVelocityComponent : IComponent
    {
        public float speed;
    }
    
    [Core] 
    public class MaxVelocityComponent : IComponent
    {
        public float value;
    }

    [Core]
    public class MovementDirectionComponent : IComponent
    {
        public Vector3 value;
    }

    [Core] 
    public class SpeedComponent : IComponent
    {
        public float value;
    }

    [Core] 
    public class SpeedModifierComponent : IComponent
    {
        public float value;
    }

    [Core]
    public class VelocityBasedTweenComponent: IComponent
    {
        public TweenBehaviour tween;
    }

    [Core]
    public class VelocityComponent : IComponent
    {
        /// <summary>
        /// A scalar speed, separate from the direction vector above; ApplyAccelerationSystem
        /// updates it through ReplaceVelocity.
        /// </summary>
        public float value;
    }
}
