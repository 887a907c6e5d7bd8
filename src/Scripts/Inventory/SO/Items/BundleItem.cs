/*
 * A bundle item whose receipt passes on to each listed item in order, calling Receive on every
 * entry.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Inventory
{
    [CreateAssetMenu(menuName = "Inventory/Bundle Item")]
    public class BundleItem : Item
    {
        public List<Item> items;

        public override void Receive()
        {
            foreach (Item item in items)
            {
                item.Receive();
            }
        }
    }
}
