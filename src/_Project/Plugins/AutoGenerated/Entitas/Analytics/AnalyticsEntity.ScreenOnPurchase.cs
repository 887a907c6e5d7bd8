/*
 * Gives typed access on analytics entities to the ScreenOnPurchase component, which holds one
 * string. The getter casts the stored component back by its lookup index. Add and Replace fill a
 * pooled instance and then hand it to the entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {

    public Zalvevex.Analytics.TreasureData.ScreenOnPurchaseComponent screenOnPurchase { get { return (Zalvevex.Analytics.TreasureData.ScreenOnPurchaseComponent)GetComponent(AnalyticsComponentsLookup.ScreenOnPurchase); } }
    public bool hasScreenOnPurchase { get { return HasComponent(AnalyticsComponentsLookup.ScreenOnPurchase); } }

    public void AddScreenOnPurchase(string newValue) {
        var index = AnalyticsComponentsLookup.ScreenOnPurchase;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.ScreenOnPurchaseComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Entitas rejects Add when the component is already present, but Replace works either way, so
    /// updates go through here.
    /// </summary>
    public void ReplaceScreenOnPurchase(string newValue) {
        var index = AnalyticsComponentsLookup.ScreenOnPurchase;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.ScreenOnPurchaseComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScreenOnPurchase() {
        RemoveComponent(AnalyticsComponentsLookup.ScreenOnPurchase);
    }
}
