/*
 * Groups the offer view systems, with the show system added ahead of the hide system.
 */
using Zalvevex.InitialOffer;

namespace Zalvevex
{
    public class InitialOfferUiSystem : InjectableFeature
    {
        public InitialOfferUiSystem(Contexts contexts) : base("Initial offer system")
        {
            Add(new ShowInitialOfferViewSystem(contexts));
            Add(new HideInitialOfferViewSystem(contexts));
        }
    }
}
