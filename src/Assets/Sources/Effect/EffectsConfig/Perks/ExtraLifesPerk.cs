/*
 * Perk asset giving extra lives. ApplyEffect sends Amount through EffectService, ToString shows it
 * with a plus sign and GetValue without one; for example, Amount 2 gives "+2" and "2".
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.Perk
{
    [CreateAssetMenu(menuName = "Skin/ExtraLifesPerk")]
    public class ExtraLifesPerk : PerkConfig
    {
        public int Amount;
        
        public override void ApplyEffect(EffectService effectService)
        {
            effectService.SendExtraLifesForPlayerRequest(Amount);
        }
        
        public override string ToString()
        {
            return string.Format("+{0}", Amount);
        }
        public override string GetValue()
        {
            return Amount.ToString();
        }
    }
}
