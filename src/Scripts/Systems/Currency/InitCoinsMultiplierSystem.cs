/*
 * Sets the coins multiplier to 1 at startup, so the multiplier item effect has a base value to
 * scale.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class InitCoinsMultiplierSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        public InitCoinsMultiplierSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceCoinsMultiplier(1f);
        }
    }
}
