/*
 * A ScriptableObject asset naming one kind of damage, carrying only its analytics name.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Zalvevex.Combat
{
    [CreateAssetMenu(menuName = "Combat/DamageType")]
    public class DamageType : ScriptableObject
    {
        public string tdAnalyticsName;
    }
}
