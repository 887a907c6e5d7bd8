/*
 * Contract for views that redraw themselves from a given PlayerSkin.
 */
namespace Zalvevex.Inventory.Skins
{
    public interface ISkinView
    {
        void UpdateView(PlayerSkin skin);
    }
}
