/*
 * Callback interface told whether the coins ad has become available.
 */
namespace Zalvevex.Purchases
{
    public interface ICoinsAdAvailableListener
    {
        void OnCoinsAdAvailableChanged(bool isAvailable);
    }
}
