/*
 * Unity asset, created from the editor's asset menu, that holds one gacha shop item.
 */
using Zalvevex.Purchases;
using UnityEngine;

namespace Zalvevex.Gacha {
[CreateAssetMenu(menuName = "Gacha/Gacha Config")]
public class GachaConfig : ScriptableObject {
    public GachaShopItem gachaShopItem;
}
}
