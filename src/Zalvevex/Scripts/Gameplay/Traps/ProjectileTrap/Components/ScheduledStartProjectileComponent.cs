/*
 * Core-context component storing an actor, a direction and a needed distance.
 * CancelScheduledProjectilesSystem destroys entities carrying it when gameplay ends.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Traps
{
    [Core]
    public class ScheduledStartProjectileComponent : IComponent
    {
        public IActor actor;
        public Vector3 direction;
        public float distanceNeeded;
    }
}
