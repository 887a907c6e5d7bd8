/*
 * UI component holding the panel that is told of new daily offers.
 */
using Entitas;

namespace Zalvevex.DailyOffer
{
    [Ui]
    public class DailyOfferPanelComponent : IComponent
    {
        public IDailyOfferPanel instance;
    }
}
