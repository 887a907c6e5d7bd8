/*
 * Config asset for an NPC that flees the player and drops pickups. Create turns it into a grounded
 * enemy entity on the board, with tile coordinates, a random prefab and counters.
 */
using Entitas;
using Zalvevex.Board;
using Zalvevex.Effect.Pickup;
using UnityEngine;

namespace Zalvevex.NPC
{
    [CreateAssetMenu(menuName = "Enemy/PickupDroppingNPC")]
    public class PickupDroppingNPC : BoardElement
    {
        public GameObject[] Prefabs;
        public int ApproachDistance;
        public int EscapeDistance;
        public float SpeedMultiplier;
        public Pickup[] NormalPickupsConfig;
        public Pickup[] FinalPickupsConfig;
        public int PickupsCount;
        public int DropIntarval;

        public Pickup NormalPickupConfig
        {
            // Picks a random entry on every read, so two reads can differ. Returns null when the
            // array is empty.
            get { return NormalPickupsConfig.Length > 0 ? NormalPickupsConfig[Random.Range(0, NormalPickupsConfig.Length)] : null; }
        }

        public Pickup FinalPickupConfig
        {
            get { return FinalPickupsConfig.Length > 0 ? FinalPickupsConfig[Random.Range(0, FinalPickupsConfig.Length)] : null; }
        }

        public override void Create(IEntity entity, Vector3 position, bool forced = false)
        {
            base.Create(entity, position, forced);
            // Expects a CoreEntity, since any other entity type gives null here.
            var e = entity as CoreEntity;
            // World x and z are rounded to tile coordinates, so (2.6, 0, 4.4) becomes tile (3, 4).
            e.AddTileCoords(Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.z));
            e.AddPosition(position);
            // Prefabs needs at least one entry, because the integer Random.Range excludes its
            // upper bound.
            e.AddPrefab(Prefabs[Random.Range(0, Prefabs.Length)]);
            e.isGrounded = true;
            e.isCleanedOnTileDestroyed = true;
            e.isEnemy = true;
            e.AddPickupDroppingNPC(this);
            e.AddPickupDroppingNPCItemCount(PickupsCount);
            e.AddFaceDestination(10f);
            e.AddRotation(Vector3.left);
            e.AddPickupDropRatio(0);
        }
    }
}
