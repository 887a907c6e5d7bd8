/*
 * Asset describing a projectile: its prefab variants, movement values, ignored damage types,
 * obstacle collision effect and grounded flag. Create fills a core entity with a random prefab, a
 * reference back to this asset, the trap and grounded flags, and cleanup when its tile is
 * destroyed.
 */
using Zalvevex.Combat;
using UnityEngine;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Objects/Projectile")]
    public class Projectile : ScriptableObject
    {
        public GameObject[] prefabs;
        public float acceleration;
        public float velocityFactor;
        public float startDelay;
        public DamageType[] ignoredDamageTypes;
        public ObstacleCollisionEffect obstacleCollisionEffect;
        public bool isGrounded;

        public void Create(CoreEntity entity)
        {
            entity.AddPrefab(GetPrefab());
            entity.AddProjectile(this);
            entity.isTrap = true;
            entity.isGrounded = isGrounded;
            entity.isCleanedOnTileDestroyed = true;
        }

        public GameObject GetPrefab()
        {
            // Random.Range with ints excludes the upper bound, so any index from 0 to Length-1 can
            // be picked. An empty prefab array throws here.
            return prefabs[Random.Range(0, prefabs.Length)];
        }

        public bool IsIgnoredDamageType(DamageType damageType)
        {
            // A damage type counts as ignored if it matches any entry, and an empty array ignores
            // nothing.
            foreach (var ignoredDamageType in ignoredDamageTypes)
            {
                if (damageType == ignoredDamageType)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
