/*
 * Callback receiving the previous and new meta level values.
 */
namespace Zalvevex.Inventory.MetaLevel
{
    public interface IMetaLevelListener
    {
        void OnMetaLevelChanged(int oldLevel, int newLevel);
    }
}
