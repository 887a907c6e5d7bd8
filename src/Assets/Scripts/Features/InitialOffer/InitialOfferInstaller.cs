/*
 * Config asset that binds its configured offer item as an instance, so systems injecting
 * InitialOfferShopItem receive it. It also binds InitialOfferService as a single shared instance.
 */
using Zalvevex.Purchases;
using UnityEngine;
using Zenject;

namespace Zalvevex.InitialOffer
{
    [CreateAssetMenu(menuName = "Config/Initial Offer Installer")]
    public class InitialOfferInstaller : ScriptableObjectInstaller
    {
        public InitialOfferShopItem initialOfferItem;
        
        public override void InstallBindings()
        {
            Container.BindInstance(initialOfferItem);
            Container.Bind<InitialOfferService>().AsSingle();
        }
    }
}
