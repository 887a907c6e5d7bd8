/*
 * Holds a DamageType value; registered in both core and tiles contexts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Combat
{
    [Core]
    [Tiles]
    public class DamageTypeComponent : IComponent
    {
        public DamageType value;
    }
}
