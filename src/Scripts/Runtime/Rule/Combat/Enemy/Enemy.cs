/*
 * Abstract board element holding the data all enemies share: localization key, level range,
 * experience per kill and rarity.
 */
using JetBrains.Annotations;
using Zalvevex.Board;
using Zalvevex.Rarities;
using UnityEngine;

namespace Zalvevex.Combat
{
    public abstract class Enemy : BoardElement
    {
        public string localizationKey;
        public int minLevel;
        
        [Tooltip("Set -1 to make max level unlimited")]
        public int maxLevel;
        public int expForKill;
        public RarityConfig rarity;
    }
}
