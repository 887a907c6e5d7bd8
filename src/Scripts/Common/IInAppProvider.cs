/*
 * Store contract keyed by product id: buying, ownership checks, restoring, and price as text,
 * number and code.
 */
namespace Zalvevex.Common
{
    public interface IInAppProvider
    {
        void BuyInApp(string productId);
        bool IsBought(string productId);
        void RestorePurchases();
        string GetPriceString(string productId);
        float GetPrice(string productId);
        string GetPriceCode(string productId);
    }
}
