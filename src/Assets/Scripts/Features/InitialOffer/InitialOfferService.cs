/*
 * Holds the group of meta entities with an active initial offer and ends those offers on request.
 */
using Entitas;

namespace Zalvevex
{
    public class InitialOfferService
    {
        private readonly Contexts _contexts;
        private readonly IGroup<MetaEntity> _initialOffers;

        protected InitialOfferService(Contexts contexts)
        {
            _contexts = contexts;
            _initialOffers = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
        }

        public void RemoveInitialOffer()
        {
            foreach (var offer in _initialOffers)
            {
                // The entity is only flagged, so the group does not change during this loop;
                // HideInitialOfferViewSystem reacts to an offer entity gaining Destroy.
                offer.flagDestroy = true;
            }
        }

        public void BuyInitialOffer()
        {
        }
    }
}
