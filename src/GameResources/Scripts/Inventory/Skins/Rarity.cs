/*
 * Serializable data that ties a RarityConfig to its colors and background sprite for skin display.
 */
using System;
using UnityEngine;
using Zalvevex.Rarities;

namespace Zalvevex.Inventory.Skins
{
    [Serializable]
    public class Rarity
    {
        public RarityConfig config;
        public Color[] colors;
        public Sprite bgSprite;
    }
}
