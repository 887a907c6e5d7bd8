/*
 * Callback interface told whether free coins have become available.
 */
namespace Zalvevex.Purchases
{
    public interface IFreeCoinsAvailableListener
    {
        void OnFreeCoinsAvailableChanged(bool isAvailable);
    }
}
