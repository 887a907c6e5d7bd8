/*
 * Binds the daily offer config and a single DailyOfferService, and queues each configured shop
 * item asset for injection so its [Inject] fields are filled.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.DailyOffer
{
	[CreateAssetMenu(menuName = "Config/Daily Offer Installer")]
	public class DailyOffersInstaller : ScriptableObjectInstaller
	{
		public DailyOfferConfig dailyConfig;
		
		public override void InstallBindings()
		{
			Container.BindInstance(dailyConfig);
			Container.Bind<DailyOfferService>().AsSingle();

			foreach (var shopItem in dailyConfig.dailyOfferShopItems)
			{
				Container.QueueForInject(shopItem);
			}
		}
	}
}
