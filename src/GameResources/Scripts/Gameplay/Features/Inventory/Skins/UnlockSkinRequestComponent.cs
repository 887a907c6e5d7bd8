/*
 * Entitas request component that carries a skin to unlock; SkinsService.UnlockSkin creates it.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
    [Requests]
    public class UnlockSkinRequestComponent : IComponent
    {
        public PlayerSkin value;
    }
}
