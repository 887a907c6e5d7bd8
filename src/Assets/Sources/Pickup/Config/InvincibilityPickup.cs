/*
 * Creatable asset for an invincibility pickup, adding nothing to BasicPickup.
 */
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Invincibility")]
    public class InvincibilityPickup : BasicPickup
    {
    }
}
