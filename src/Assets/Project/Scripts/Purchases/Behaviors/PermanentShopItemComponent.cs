/*
 * Entitas meta-context component that attaches one permanent shop item to an entity.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Purchases
{
    [Meta]
    public class PermanentShopItemComponent : IComponent
    {
        public PermanentShopItem item;
    }
}
