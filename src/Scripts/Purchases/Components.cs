/*
 * Unique meta-context components holding the seconds left until the coins ad and the free coins
 * can be claimed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Purchases
{
    [Meta, Unique]
    public class TimeLeftToCoinsAdComponent : IComponent
    {
        public float value;
    }

    [Meta, Unique]
    public class TimeLeftToFreeCoinsComponent : IComponent
    {
        public float value;
    }
}
