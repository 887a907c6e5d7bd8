/*
 * Requests component carrying one speed change to add to the player's modifier.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Effect.VelocityModifier
{
    [Requests]
    public class VelocityModifierRequestComponent : IComponent
    {
        public float value;
    }
}
