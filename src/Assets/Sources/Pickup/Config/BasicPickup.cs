/*
 * Pickup config that turns a fresh core entity into a grounded pickup at a given position. It
 * stores itself as the entity's PickupConfig, so systems can read its type and values.
 */
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Basic")]
    public class BasicPickup : Pickup
    {
        public GameObject prefab;

        public override void Create(IEntity entity,  Vector3 position,  bool isForced = false)
        {
            base.Create(entity, position, isForced);

            var coreEntity = (CoreEntity) entity; 
            
            coreEntity.AddPosition(position);
            // Tile coordinates truncate toward zero: position (3.7, 0, -1.2) gives tile (3, -1).
            coreEntity.AddTileCoords((int)position.x, (int)position.z);
            coreEntity.AddPrefab(prefab);
            coreEntity.AddPickupConfig(this);
            
            coreEntity.isPickup = true;
            coreEntity.isGrounded = true;
            coreEntity.isCleanedOnTileDestroyed = true;
        }
    }
}
