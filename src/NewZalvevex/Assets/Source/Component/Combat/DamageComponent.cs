/*
 * Entitas core component that links a damage event's source entity to its target entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Combat
{
    [Core]
    public class DamageComponent : IComponent
    {
        public IEntity source;
        public IEntity target;
    }
}
