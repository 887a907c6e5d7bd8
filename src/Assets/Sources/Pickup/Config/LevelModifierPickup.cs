/*
 * Creatable level modifier pickup asset whose only own setting is an integer Amount.
 */
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Level Modifier")]
    public class LevelModifierPickup : BasicPickup
    {
        public int Amount;
    }
}
