/*
 * Perk asset setting a loot coin drop chance. ApplyEffect sends Chance as a fraction through
 * EffectService, and the text methods show it as a percentage; for example, 0.25 becomes "+25%"
 * and "25".
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.Perk
{
    [CreateAssetMenu(menuName = "Skin/LootCoinPerk")]
    public class LootCoinPerk : PerkConfig
    {
        public float Chance;
        
        public override void ApplyEffect(EffectService effectService)
        {
            effectService.SendLootCoinRequest(Chance);
        }

        public override string ToString()
        {
            var percent = Chance * 100;
            return string.Format("+{0}%", percent);
        }

        public override string GetValue()
        {
            return (Chance * 100).ToString();
        }
    }
}
