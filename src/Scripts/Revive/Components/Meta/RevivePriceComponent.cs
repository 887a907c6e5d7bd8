/*
 * Unique meta-context component holding the current revive price as an integer.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Revive
{
    [Meta]
    [Unique]
    public class RevivePriceComponent : IComponent
    {
        public int value;
    }
}
