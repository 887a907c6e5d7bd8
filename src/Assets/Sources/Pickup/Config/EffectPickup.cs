/*
 * Basic pickup config that also lists the damage types it applies to.
 */
using System.Collections.Generic;
using Zalvevex.Combat;
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Effect")]
    public class EffectPickup: BasicPickup
    {
        public List<DamageType> AppliesTo;
    }
}
