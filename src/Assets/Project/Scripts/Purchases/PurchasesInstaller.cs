/*
 * Zenject installer asset for purchases. It binds one shared purchase service and lets the config
 * bind its own configs. It queues each configured currency object for injection and binds the
 * in-app popup service as transient, so each resolve builds a new instance.
 */
using Zenject;
using UnityEngine;
using System.Collections.Generic;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Purchases Installer")]
    public class PurchasesInstaller : ScriptableObjectInstaller
    {
        public PurchasesConfig purchasesConfig;
        
        public override void InstallBindings()
        {
            Container.Bind<PurchasesService>().AsSingle();
            purchasesConfig.BindConfigs(Container);
            List<Currency> currencies = purchasesConfig.currencies;
            foreach (Currency currency in currencies)
            {
                // Currencies are assets, not container-created, so queuing is what gets their
                // injected members filled.
                Container.QueueForInject(currency);
            }
            Container.Bind<InAppPopupService>().AsTransient();
        }
    }
}
