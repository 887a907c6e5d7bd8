/*
 * Shows a new-offers marker whenever the daily offers change and hides it when the shop window
 * closes. Registration and the first hide happen in the Zenject inject method, so _shopWindow must
 * be assigned before injection.
 */
using System.Collections.Generic;
using Zalvevex.Common.GUI;
using Zalvevex.DailyOffer;
using Zalvevex.Purchases;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board {
    public class NewDailyOffersIndicatorBehaviour : MonoBehaviour, IDailyOfferPanel {
        public Window _shopWindow;

        [Inject]
        public void Inject(Contexts contexts) {
            contexts.ui.CreateEntity().AddDailyOfferPanel(this);
            _shopWindow.Closed.Add(Hide);
            Hide();
        }

        public void DailyOffersChanged(List<ShopItem> newOffers) {
            gameObject.SetActive(true);
        }

        private void Hide() {
            gameObject.SetActive(false);
        }
    }
}
