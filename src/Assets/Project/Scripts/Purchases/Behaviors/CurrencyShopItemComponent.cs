/*
 * Entitas meta-context component that attaches one currency shop item to an entity.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Purchases
{
    [Meta]
    public class CurrencyShopItemComponent : IComponent
    {
        public CurrencyShopItem item;
    }
}
