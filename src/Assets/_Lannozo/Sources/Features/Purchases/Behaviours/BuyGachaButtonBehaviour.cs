/*
 * On a successful purchase, closes one configured window and then opens another. Either window
 * field may be left null, and that step is then skipped.
 */
using Zalvevex.Common.GUI;

namespace Zalvevex.Purchases {
    public class BuyGachaButtonBehaviour : BuyShopItemButtonBehaviour {
        public Window _windowToShowOnPurchaseSuccess;
        public Window _windowToCloseOnPurchaseSuccess;

        protected override void OnPurchaseSuccess() {
            base.OnPurchaseSuccess();
            if (_windowToCloseOnPurchaseSuccess != null) {
                _windowToCloseOnPurchaseSuccess.Close();
            }

            if (_windowToShowOnPurchaseSuccess != null) {
                _windowToShowOnPurchaseSuccess.Open();
            }
        }
    }
}
