/*
 * Core component with an entity's number of extra lives.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.ExtraLifes
{
    [Core]
    public class ExtraLifesComponent : IComponent
    {
        public int amount;
    }
}
