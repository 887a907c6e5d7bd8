/*
 * Creatable velocity modifier pickup asset whose only own setting is a float Value.
 */
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Velocity Modifier")]
    public class VelocityModifierPickup : BasicPickup
    {
        public float Value;
    }
}
