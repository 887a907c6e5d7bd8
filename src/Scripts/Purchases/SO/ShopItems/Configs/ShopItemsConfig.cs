/*
 * Generic asset base holding a serialized list of shop entries of type T.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Purchases
{
    [Serializable]
    public abstract class ShopItemsConfig<T> : ScriptableObject
    {
        public List<T> items;
    }
}
