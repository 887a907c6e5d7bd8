/*
 * Groups the core movement systems into one feature, added in this order: acceleration, velocity
 * limit, velocity application, facing. ApplyAccelerationSystem integrates acceleration into
 * velocity for every core entity that holds both components.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Movement
{
    public class MovementCoreSystem : InjectableFeature
    {
        public MovementCoreSystem(Contexts contexts)
        {
            Add(new ApplyAccelerationSystem(contexts));
            Add(new LimitVelocitySystem(contexts));
            Add(new ApplyVelocitySystem(contexts));
            Add(new FaceVelocitySystem(contexts));
        }
    }

    public class ApplyAccelerationSystem : IExecuteSystem
    {
        private readonly IGroup<CoreEntity> _group;

        public ApplyAccelerationSystem(Contexts contexts)
        {
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Acceleration, CoreMatcher.Velocity));
        }

        public void Execute()
        {
            float delta = Time.deltaTime;

            foreach (var entity in _group)
            {
                // Frame-time scaled integration: a velocity of 2 with an acceleration of 10 over a
                // 0.02 s frame becomes 2.2.
                float newVelocity = entity.velocity.value + entity.acceleration.value * delta;
                // Uses Replace rather than assigning the field, so Entitas records the change for
                // anything that reacts to velocity.
                entity.ReplaceVelocity(newVelocity);
            }
        }
    }
}
