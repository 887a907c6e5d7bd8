/*
 * Restores the coin balance at startup from storage, defaulting to 0 when nothing was saved; it
 * reads the same key that CurrencyService writes after each change.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class LoadCurrencyOnStartSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        [Inject]
        private readonly IStorageService _storageService;

        public LoadCurrencyOnStartSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            var storedCoins = _storageService.GetInt("tbs.meta.currency", 0);
            _contexts.meta.SetCurrency(new SecureInt(storedCoins));
        }
    }
}
