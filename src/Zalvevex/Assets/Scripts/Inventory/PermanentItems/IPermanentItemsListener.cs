/*
 * Callback receiving each PermanentItem as it is added.
 */
namespace Zalvevex.Inventory.PermanentItems
{
    public interface IPermanentItemsListener
    {
        void OnPermanentItemAdded(PermanentItem item);
    }
}
