/*
 * Unique meta component, so at most one entity holds this integer set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Inventory.Skins
{
    [Meta, Unique]
    public class UnlockedSkinCacheComponent : IComponent
    {
        public HashSet<int> value;
    }
}
