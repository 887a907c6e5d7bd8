/*
 * Maps shop item types to the prefabs that display them, matched by type name string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Purchases.UI
{
    [Serializable]
    public class PrefabShopItemPair
    {
        public string type;
        public GameObject prefab;
    }

    [CreateAssetMenu(menuName = "Purchases/Prefab To Shop Item Map")]
    public class PrefabToShopItemMap : ScriptableObject
    {
        public List<PrefabShopItemPair> pairs = new List<PrefabShopItemPair>();

        public GameObject GetPrefab(Type type)
        {
            // Compares against Type.ToString, the namespace-qualified name such as
            // Zalvevex.Purchases.SkinShopItem. The first match wins, and no match returns null.
            PrefabShopItemPair pair = pairs.Find(p => p.type == type.ToString());

            return pair != null ? pair.prefab : null;
        }
    }
}
