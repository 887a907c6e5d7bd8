/*
 * Creatable asset for an extra-life pickup, adding nothing to BasicPickup.
 */
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Extra Life")]
    public class ExtraLifePickup : BasicPickup
    {
    }
}
