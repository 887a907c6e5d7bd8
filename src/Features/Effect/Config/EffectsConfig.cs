/*
 * Holds the configs for the extra life, immortality and invincibility effects plus the magnet
 * item; EffectInstaller binds it.
 */
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;

namespace Zalvevex.Effect
{
    [CreateAssetMenu(menuName = "Effect/EffectsConfig")]
    public class EffectsConfig : ScriptableObject
    {
        public BasicEffectConfig ExtraLifeConfig;
        public BasicEffectConfig ImmortalityConfig;
        public BasicEffectConfig InvincibilityConfig;
        public MagnetItem magnetPermanentItem;
        
    }
}
