/*
 * Core component carrying the switch actor whose trigger was entered, read by
 * SwitchCollisionSystem.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;

namespace Zalvevex.Effect.Pickup
{
    [Core]
    public class SwitchCollisionComponent : IComponent
    {
        public IActor switchActor;
    }
}
