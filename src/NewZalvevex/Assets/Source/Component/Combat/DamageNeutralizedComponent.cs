/*
 * Data-less flag component in the core context, exposed as a boolean on entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Combat
{
    [Core]
    public class DamageNeutralizedComponent : IComponent { }
}
