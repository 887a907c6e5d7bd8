/*
 * Groups the daily offer systems: restore on startup, refresh on entering the main menu, then push
 * changes to panels.
 */
using Zalvevex.DailyOffer;

namespace Zalvevex
{
	public class DailyOffersSystem : InjectableFeature
	{
		public DailyOffersSystem(Contexts contexts) : base("Daily offer system")
		{
			Add(new InitDailyOffersSystem(contexts));
			Add(new RefreshDailyOffersSystem(contexts));
			Add(new UpdateDailyOffersPanelSystem(contexts));
		}
	}
}
