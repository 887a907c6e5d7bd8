/*
 * Sorts damage type assets into four categories (fall, drown, enemy and obstacle) by membership in
 * configured arrays. Each query does a linear scan with Unity object equality, and one damage type
 * can belong to several groups or to none.
 */
using UnityEngine;

namespace Zalvevex.Combat
{
    [CreateAssetMenu(menuName = "Combat/DamageTypeConfig")]
    public class DamageTypeConfig : ScriptableObject
    {
        public DamageType[] fallDamage;
        public DamageType[] drownDamage;
        public DamageType[] enemyDamage;
        public DamageType[] obstacleDamage;

        public bool IsFallDamage(DamageType damageType)
        {
            return IsInGroup(damageType, fallDamage);
        }
        
        public bool IsDrownDamage(DamageType damageType)
        {
            return IsInGroup(damageType, drownDamage);
        }
        
        public bool IsEnemyDamage(DamageType damageType)
        {
            return IsInGroup(damageType, enemyDamage);
        }
        
        public bool IsObstacleDamage(DamageType damageType)
        {
            return IsInGroup(damageType, obstacleDamage);
        }

        /// <summary>
        /// An empty array returns false, a null damageType matches only a null slot, and a null
        /// array throws when enumerated.
        /// </summary>
        private bool IsInGroup(DamageType damageType, DamageType[] group)
        {
            foreach (var i in group)
            {
                if (damageType == i)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
