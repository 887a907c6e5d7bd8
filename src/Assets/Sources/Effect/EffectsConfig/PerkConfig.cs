/*
 * Base asset for a skin perk, holding a display name, description and sprite plus hooks for
 * applying and showing its value.
 */
using UnityEngine;

namespace Zalvevex.Effect.Perk
{
    public abstract class PerkConfig : ScriptableObject
    {
        public string perkName;
        public string description;
        public Sprite perkSprite;

        public abstract void ApplyEffect(EffectService effectService);
        
        public abstract string GetValue();
    }
}
