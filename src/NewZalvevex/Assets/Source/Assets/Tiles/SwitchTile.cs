/*
 * Tile asset for a switch; its trapId selects which traps in the same tileset a switch collision
 * toggles.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;
using Zalvevex.Board;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Tiles/Switch Tile")]
    public class SwitchTile : BasicTile
    {
        public int trapId;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
            entity.AddSwitchTile(this);
        }
    }
}
