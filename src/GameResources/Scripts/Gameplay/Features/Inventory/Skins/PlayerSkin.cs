/*
 * Skin asset that bundles a rarity, prefab, idle id, perk list, sound set and a gacha-draw
 * exclusion flag; other code saves and finds a skin by its asset name.
 */
using System.Collections.Generic;
using UnityEngine;
using Zalvevex.Effect.Perk;
using Zalvevex.Rarities;
using Zalvevex.Sound;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Skin/Skin")]
    public class PlayerSkin : ScriptableObject
    {
        public RarityConfig rarity;
        public GameObject prefab;
        public int idleId;
        public List<PerkConfig> skinPerks;
        public bool dontDrawInGacha = false;
        public CharacterSoundsSetConfig soundSet;
    }
}
