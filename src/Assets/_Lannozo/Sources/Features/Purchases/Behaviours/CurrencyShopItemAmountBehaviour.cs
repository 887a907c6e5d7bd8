/*
 * On Awake, writes the parent shop item's currency amount into this object's TextMeshPro label. If
 * that item is not a CurrencyItem, the text is left unchanged.
 */
using Zalvevex.Inventory;
using TMPro;
using UnityEngine;

namespace Zalvevex.Purchases {
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class CurrencyShopItemAmountBehaviour : MonoBehaviour {
        private TextMeshProUGUI _amountLabel;

        private void Awake() {
            _amountLabel = GetComponent<TextMeshProUGUI>();
            CurrencyItem currencyItem = GetComponentInParent<ShopItemReference>().shopItem.item as CurrencyItem;

            if (currencyItem == null) {
                return;
            }

            _amountLabel.SetText(currencyItem.GetValueLabel());
        }
    }
}
