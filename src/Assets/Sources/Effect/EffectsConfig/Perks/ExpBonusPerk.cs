/*
 * Perk asset granting an experience bonus. ApplyEffect sends Value as a fraction through
 * EffectService, while ToString and GetValue show it as a percentage; for example, 0.25 becomes
 * "+25%" and "25".
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.Perk
{
    [CreateAssetMenu(menuName = "Skin/ExpBonusPerk")]
    public class ExpBonusPerk : PerkConfig
    {
        public float Value;
        
        public override void ApplyEffect(EffectService effectService)
        {
            effectService.SendExpBonusRequest(Value);
        }

        public override string ToString()
        {
            var percent = Value * 100;
            return string.Format("+{0}%", percent);
        }

        public override string GetValue()
        {
            return (Value * 100).ToString();
        }
    }
}
