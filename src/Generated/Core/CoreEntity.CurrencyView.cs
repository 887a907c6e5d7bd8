public partial class CoreEntity {

    /// <summary>
    /// Exposes the attached ICurrencyView through the component's instance field.
    /// </summary>
    public Zalvevex.Inventory.Currency.CurrencyViewComponent currencyView { get { return (Zalvevex.Inventory.Currency.CurrencyViewComponent)GetComponent(CoreComponentsLookup.CurrencyView); } }
    public bool hasCurrencyView { get { return HasComponent(CoreComponentsLookup.CurrencyView); } }

    /// <summary>
    /// Attaches a currency view to an entity that has none yet; a second Add on the same entity
    /// raises an Entitas error.
    /// </summary>
    public void AddCurrencyView(Zalvevex.Inventory.Currency.ICurrencyView newInstance) {
        var index = CoreComponentsLookup.CurrencyView;
        var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing creates a new component around newInstance, and also works when no view was
    /// attached before.
    /// </summary>
    public void ReplaceCurrencyView(Zalvevex.Inventory.Currency.ICurrencyView newInstance) {
        var index = CoreComponentsLookup.CurrencyView;
        var component = CreateComponent<Zalvevex.Inventory.Currency.CurrencyViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrencyView() {
        RemoveComponent(CoreComponentsLookup.CurrencyView);
    }
}
