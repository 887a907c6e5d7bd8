/*
 * Callback contract that passes each newly unlocked PlayerSkin to its implementer.
 */
namespace Zalvevex.Inventory.Skins
{
    public interface INewUnlockedSkinListener
    {
        void OnSkinUnlocked(PlayerSkin skin);
    }
}
