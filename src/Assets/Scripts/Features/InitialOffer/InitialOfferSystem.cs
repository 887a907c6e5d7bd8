/*
 * Assembles the initial offer systems in order: offer creation on entering the main menu, expiry
 * checks, storing started and ended offers, then the view systems.
 */
using Zalvevex.InitialOffer;

namespace Zalvevex
{
    public class InitialOfferSystem : InjectableFeature
    {
        public InitialOfferSystem(Contexts contexts) : base("Initial offer system")
        {
            Add(new InitInitialOfferSystem(contexts));
            Add(new InitialOfferTimeoutSystem(contexts));
            Add(new InitialOfferActivateSystem(contexts));
            Add(new InitialOfferDeactivateSystem(contexts));
            Add(new InitialOfferUiSystem(contexts));
        }
    }
}
