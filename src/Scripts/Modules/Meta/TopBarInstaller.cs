/*
 * Scene installer that gives the scene's top-bar canvas group and currency label only to
 * TopBarService, and binds that service as a single shared instance.
 */
using Zalvevex.Inventory.Currency;
using Zalvevex.TopBar;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class TopBarInstaller : MonoInstaller
    {
        public CanvasGroup topBarCanvasGroup;
        public CurrencyLabelBehaviour currencyLabelBehaviour;
        
        public override void InstallBindings()
        {
            Container.BindInstance(topBarCanvasGroup).WhenInjectedInto<TopBarService>();
            Container.BindInstance(currencyLabelBehaviour).WhenInjectedInto<TopBarService>();
            Container.Bind<TopBarService>().AsSingle();   
        }
    }
}
