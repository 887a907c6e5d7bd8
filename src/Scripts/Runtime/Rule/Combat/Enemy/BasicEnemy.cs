/*
 * Enemy asset that first runs the base BoardElement setup and then gives a core entity the
 * components of a grounded board enemy at the given position, including its prefab, its enemy type
 * and, when available, its sound set.
 */
using Entitas;
using Zalvevex.Sound;
using UnityEngine;

namespace Zalvevex.Combat
{
    [CreateAssetMenu(menuName = "Enemy/Basic")]
    public class BasicEnemy : Enemy
    {

        public GameObject prefab;
        
        public override void Create(IEntity entity, Vector3 position, bool forced = false)
        {

            base.Create(entity, position, forced);
            
            // The passed entity must be a CoreEntity, otherwise the cast yields null and the next
            // line throws.
            var coreEntity = entity as CoreEntity;

            coreEntity.AddPosition(position);
            // The cast truncates toward zero, e.g. position (2.7, 0, -0.5) gives tile (2, 0).
            coreEntity.AddTileCoords((int) position.x, (int) position.z);
            coreEntity.AddPrefab(prefab);
            coreEntity.isEnemy = true;
            coreEntity.isGrounded = true;
            coreEntity.isCleanedOnTileDestroyed = true;
            coreEntity.AddEnemyType(this);
            coreEntity.AddRotation(new Vector3(-1,0,-1));
            coreEntity.AddRotationSpeed(4);

            // Sounds are attached only when the prefab carries an EnemySoundsSet component.
            var enemySoundsSet = prefab.GetComponent<EnemySoundsSet>();
            if (enemySoundsSet != null)
            {
                coreEntity.AddCharacterSoundsSet(new CharacterSoundsSet(enemySoundsSet.soundsSet));
            }
        }
    }
}
