/*
 * An editor-creatable asset that narrows the generic ShopItemsConfig to PermanentShopItem entries.
 */
using UnityEngine;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Configs/Permanent Shop Items Config")]
    public class PermanentShopItemsConfig : ShopItemsConfig<PermanentShopItem>
    {
    }
}
