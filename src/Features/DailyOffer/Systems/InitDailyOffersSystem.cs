/*
 * On startup, reloads daily offers only when a refresh date is stored and has not passed yet;
 * otherwise the refresh is left to RefreshDailyOffersSystem.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.DailyOffer
{
	public class InitDailyOffersSystem : IInitializeSystem
	{
		[Inject] readonly DailyOfferService _dailyOfferService;
		[Inject] IStorageService _storage = null;
		[Inject] DailyOfferConfig _dailyOfferConfig;
		
		public InitDailyOffersSystem(Contexts contexts)
		{
		}

		public void Initialize()
		{
			InitOffers();
		}

		protected void InitOffers()
		{
			// The date is stored as DateTime.ToBinary, and 0 means nothing has been saved.
			var storedDate = _storage.GetLong("tbs.meta.dailyOfferRefreshDate", 0);
			var date = System.DateTime.FromBinary(storedDate);
			
			var nextRefreshDate = UnbiasedTime.Instance.Now().Date.AddDays(1);

			if (storedDate != 0 && UnbiasedTime.Instance.Now() < date)
			{
				LoadOffers(nextRefreshDate);
			}
		}

		void LoadOffers(System.DateTime refreshDate)
		{
			// Moves the stored refresh date to the next midnight before requesting the offers.
			_storage.SetLong("tbs.meta.dailyOfferRefreshDate", refreshDate.ToBinary());
			_storage.SaveImmiediate();
			_dailyOfferService.GetDailyOffers(false);
		}
	}
}
