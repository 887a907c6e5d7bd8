/*
 * Meta-context component marking one skin as unlocked; SkinsService counts and matches these
 * entities.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
    [Meta]
    public class UnlockedSkinComponent : IComponent
    {
        public PlayerSkin skin;
    }
}
