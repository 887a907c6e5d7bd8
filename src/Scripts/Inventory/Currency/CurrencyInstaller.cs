/*
 * Binds the currency and monetization services as singletons and the config asset as an instance.
 * MonetizationService is created eagerly so that it registers its game-state listener at startup.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    [CreateAssetMenu(menuName = "Inventory/Currency/Installer")]
    public class CurrencyInstaller : ScriptableObjectInstaller
    {
        public CurrencyConfig currencyConfig;

        public override void InstallBindings()
        {
            Container.Bind<CurrencyService>().AsSingle();
            Container.Bind<AnimateCurrencyGainedService>().AsSingle();
            Container.BindInstance(currencyConfig);
            Container.Bind<MonetizationService>().AsSingle().NonLazy();
        }
    }
}
