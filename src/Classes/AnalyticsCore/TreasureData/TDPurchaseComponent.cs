/*
 * Analytics component describing one purchase: content type and name, bundle, price code and
 * price, quantity, status, receipt, and whether it was in-app.
 */
namespace Zalvevex.Analytics.TreasureData {
    using Entitas;

    [Analytics]
    public class TDPurchaseComponent : IComponent {
        public string contentType;
        public string contentName;
        public string bundleId;
        public string priceCode;
        public int quantity;
        public float price;
        public string status;
        public string receipt;
        public bool isInApp;
    }
}
