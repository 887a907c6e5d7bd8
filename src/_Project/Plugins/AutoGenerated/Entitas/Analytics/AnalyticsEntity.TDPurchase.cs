/*
 * Gives typed access on analytics entities to the TDPurchase component, a record of one purchase.
 * It holds content type and name, bundle id, price code, quantity, price, status, receipt and an
 * in-app flag. Add and Replace both take a component from this index's pool and overwrite all nine
 * fields, so no value left over from a pooled instance survives. Add expects the component to be
 * absent, while Replace works whether or not it is present.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {

    public Zalvevex.Analytics.TreasureData.TDPurchaseComponent tDPurchase { get { return (Zalvevex.Analytics.TreasureData.TDPurchaseComponent)GetComponent(AnalyticsComponentsLookup.TDPurchase); } }
    public bool hasTDPurchase { get { return HasComponent(AnalyticsComponentsLookup.TDPurchase); } }

    public void AddTDPurchase(string newContentType, string newContentName, string newBundleId, string newPriceCode, int newQuantity, float newPrice, string newStatus, string newReceipt, bool newIsInApp) {
        var index = AnalyticsComponentsLookup.TDPurchase;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDPurchaseComponent>(index);
        component.contentType = newContentType;
        component.contentName = newContentName;
        component.bundleId = newBundleId;
        component.priceCode = newPriceCode;
        component.quantity = newQuantity;
        component.price = newPrice;
        component.status = newStatus;
        component.receipt = newReceipt;
        component.isInApp = newIsInApp;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace hands the entity a new instance, and in Entitas the old one goes back to the pool,
    /// so keep no reference to an earlier tDPurchase.
    /// </summary>
    public void ReplaceTDPurchase(string newContentType, string newContentName, string newBundleId, string newPriceCode, int newQuantity, float newPrice, string newStatus, string newReceipt, bool newIsInApp) {
        var index = AnalyticsComponentsLookup.TDPurchase;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDPurchaseComponent>(index);
        component.contentType = newContentType;
        component.contentName = newContentName;
        component.bundleId = newBundleId;
        component.priceCode = newPriceCode;
        component.quantity = newQuantity;
        component.price = newPrice;
        component.status = newStatus;
        component.receipt = newReceipt;
        component.isInApp = newIsInApp;
        ReplaceComponent(index, component);
    }

    public void RemoveTDPurchase() {
        RemoveComponent(AnalyticsComponentsLookup.TDPurchase);
    }
}
