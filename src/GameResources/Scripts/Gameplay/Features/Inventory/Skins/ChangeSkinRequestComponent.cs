/*
 * Request component that carries the skin the player wants to equip.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
    [Requests]
    public class ChangeSkinRequestComponent : IComponent
    {
        public PlayerSkin skin;
    }
}
