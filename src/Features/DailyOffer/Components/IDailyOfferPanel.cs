/*
 * Contract for panels that are given the new list of daily ShopItem offers.
 */
using System.Collections.Generic;
using Zalvevex.Purchases;

namespace Zalvevex.DailyOffer
{
    public interface IDailyOfferPanel
    {
        void DailyOffersChanged(List<ShopItem> newOffers);
    }
}
