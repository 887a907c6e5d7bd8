/*
 * Entitas component in the requests context that carries the skin to equip.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
    [Requests]
    public class EquipSkinRequestComponent : IComponent
    {
        public PlayerSkin value;
    }
}
