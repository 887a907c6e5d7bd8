/*
 * Shows a neutralized damage type at a world position.
 */
using UnityEngine;

namespace Zalvevex.Combat
{
    public interface IDamageNeutralizeView
    {
        void DamageNeutralized(DamageType damageType, Vector3 position);
    }
}
