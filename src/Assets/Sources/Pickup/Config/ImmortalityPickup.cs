/*
 * Creatable asset for an immortality pickup, adding nothing to BasicPickup.
 */
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Immortality")]
    public class ImmortalityPickup : BasicPickup
    {
    }
}
