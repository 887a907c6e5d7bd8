/*
 * Tile asset that marks its entity deadly, attaches a damage type when one is assigned, and
 * reports itself as unsafe instead of the base Tile's true.
 */
using Zalvevex.Board;
using Zalvevex.Combat;
using UnityEngine;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Tiles/Deadly Tile")]
    public class DeadlyTile : Tile
    {
        public DamageType damageType;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
            entity.isDeadly = true;
            // Without an assigned DamageType the tile is still deadly but its entity carries no
            // DamageType component.
            if (damageType != null)
                entity.AddDamageType(damageType);
        }

        public override bool IsSafe()
        {
            return false;
        }
    }
}
