/*
 * Tile asset that, after the base prefab setup, adds itself as the tile entity's DestructibleType,
 * so code holding the entity can read its fields such as locString.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Tiles/Destructible Tile")]
    public class BasicDestructible : Tile
    {
        public string locString;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
            entity.AddDestructibleType(this);
        }
    }
}
