/*
 * Unique factor for coin gains, set to 1 at startup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Inventory.Currency
{
    [Meta]
    [Unique]
    public class CoinsMultiplierComponent : IComponent
    {
        public float value;
    }
}
