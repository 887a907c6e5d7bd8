/*
 * On each entry to MainMenu, creates the active initial offer entity, but only if none exists, the
 * offer item is not bought and storage still marks the offer available. The expiration is stored
 * as a DateTime binary value, with -1 meaning the offer has never started. Storing a newly started
 * offer is left to InitialOfferActivateSystem, which reacts to the created entity.
 */
using Entitas;
using Zalvevex.Common;
using Zalvevex.Purchases;
using UnityEngine;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitInitialOfferSystem : EnterGameStateSystem
    {
        [Inject]
        private readonly InitialOfferShopItem _initialItem;

        [Inject]
        private readonly IStorageService _storage;

        [Inject]
        private readonly InAppService _inAppService;
        
        private readonly IGroup<MetaEntity> _initialOffers;

        private string _initialOfferDurationKey = "initialOfferMinutesDuration";

        public InitInitialOfferSystem(Contexts contexts) : base(contexts, GameState.MainMenu)
        {
            _contexts = contexts;
            _initialOffers = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
        }
        
        protected override void OnEnter(GameState previous)
        {
            InitInitialOffer();
        }

        private void InitInitialOffer()
        {
            // An offer entity from an earlier entry still exists, so nothing is recreated.
            if(_initialOffers.count > 0)
                return;
            
            var inAppCurrency = (InAppCurrency) _initialItem.price.currency;
            
            var bought = _inAppService.IsBought(inAppCurrency);

            if(bought)
                return;
            
            // A missing key counts as available, and the item's own availability check must also
            // pass.
            var initialOfferAvailable = _storage.GetBool("tbs.meta.initialOfferAvailable", true) && _initialItem.IsAvailable();
            var expirationDate = _storage.GetLong("tbs.meta.initialExpirationDate", -1);
            if (initialOfferAvailable)
            {
                var initialOfferAlreadyStarted = expirationDate != -1;
                
                // On a first start, the remote duration overrides the item's durationMinutes. For
                // example, 60 minutes starting at 10:00 expires at 11:00.
                if (!initialOfferAlreadyStarted)
                {
                    var offerDurationMinutes = RemoteSettings.GetFloat(_initialOfferDurationKey, _initialItem.durationMinutes);
                    var newExpirationTime = UnbiasedTime.Instance.Now().AddMinutes(offerDurationMinutes);
                    expirationDate = newExpirationTime.ToBinary();
                }

                var expirationTime = System.DateTime.FromBinary(expirationDate);

                if (expirationTime > UnbiasedTime.Instance.Now())
                {
                    var entity = _contexts.meta.CreateEntity();
                    entity.AddActiveInitialOffer(_initialItem);
                    entity.AddInitialOfferExpirationTime(expirationTime);
                    if (!initialOfferAlreadyStarted)
                    {
                        // HasBeenShown is added only on a fresh start, so the reminder opens its
                        // popup once and not on later entries that reuse the stored date.
                        entity.AddHasBeenShown(false);
                    }
                }
                else
                {
                    // An expired offer is marked unavailable so that later entries skip it.
                    _storage.SetBool("tbs.meta.initialOfferAvailable", false);
                }
            }
        }
    }
}
