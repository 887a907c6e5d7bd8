/*
 * When the main menu is entered, draws new daily offers if the stored refresh date has passed or
 * no offer exists yet, and stores the next midnight as the new refresh date.
 */
using System;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.DailyOffer
{
	public class RefreshDailyOffersSystem : EnterGameStateSystem
	{
		[Inject] readonly IStorageService _storage;
		[Inject] readonly DailyOfferService _dailyOfferService;
		[Inject] readonly DailyOfferConfig _dailyOfferConfig;
		
		public RefreshDailyOffersSystem(Contexts contexts) : base(contexts, GameState.MainMenu)
		{
			_contexts = contexts;
		}

		protected override void OnEnter(GameState previous)
		{
			SetupDailyOffers();
		}
		
		protected void SetupDailyOffers()
		{
			var storedDate = _storage.GetLong("tbs.meta.dailyOfferRefreshDate", -1);
			var refreshDate = UnbiasedTime.Instance.Now().Date.AddDays(1);

			if (storedDate == -1)
			{
				// With nothing stored, today's midnight is used, which is already past, so offers
				// are drawn at once.
				storedDate = UnbiasedTime.Instance.Now().Date.ToBinary();
			}

			var date = System.DateTime.FromBinary(storedDate);

			if (date < UnbiasedTime.Instance.Now() || !_contexts.meta.hasCurrentDailyOffer)
			{
				_dailyOfferService.GetDailyOffers();
				
				_storage.SetLong("tbs.meta.dailyOfferRefreshDate", refreshDate.ToBinary());

				_storage.SaveImmiediate();	
			}
		}
	}
}
