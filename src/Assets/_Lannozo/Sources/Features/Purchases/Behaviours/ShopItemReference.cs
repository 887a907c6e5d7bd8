/*
 * Holds the ShopItem that child shop behaviours look up through GetComponentInParent.
 */
using UnityEngine;

namespace Zalvevex.Purchases {
    public class ShopItemReference : MonoBehaviour {
        public ShopItem shopItem;
    }
}
