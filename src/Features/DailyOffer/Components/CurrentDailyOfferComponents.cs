/*
 * Unique meta component with the shop items currently on daily offer; adding it triggers the panel
 * update.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Purchases;
using UnityEngine;
using Zenject;

namespace Zalvevex.DailyOffer

{
    [Meta, Unique]
    public class CurrentDailyOfferComponent : IComponent
    {
        public List<ShopItem> offers;
    }
}
