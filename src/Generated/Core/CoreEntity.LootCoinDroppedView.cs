public partial class CoreEntity {

    /// <summary>
    /// Exposes the ILootCoinDroppedView held in lootCoinDroppedView.instance; check
    /// hasLootCoinDroppedView before reading it.
    /// </summary>
    public Zalvevex.Effect.LootCoin.LootCoinDroppedViewComponent lootCoinDroppedView { get { return (Zalvevex.Effect.LootCoin.LootCoinDroppedViewComponent)GetComponent(CoreComponentsLookup.LootCoinDroppedView); } }
    public bool hasLootCoinDroppedView { get { return HasComponent(CoreComponentsLookup.LootCoinDroppedView); } }

    /// <summary>
    /// Stores whatever view object is passed, null included, since no check runs before
    /// AddComponent attaches it.
    /// </summary>
    public void AddLootCoinDroppedView(Zalvevex.Effect.LootCoin.ILootCoinDroppedView newInstance) {
        var index = CoreComponentsLookup.LootCoinDroppedView;
        var component = CreateComponent<Zalvevex.Effect.LootCoin.LootCoinDroppedViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a different view by attaching a fresh component from CreateComponent, rather than
    /// writing to the existing component's instance field.
    /// </summary>
    public void ReplaceLootCoinDroppedView(Zalvevex.Effect.LootCoin.ILootCoinDroppedView newInstance) {
        var index = CoreComponentsLookup.LootCoinDroppedView;
        var component = CreateComponent<Zalvevex.Effect.LootCoin.LootCoinDroppedViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal leaves the view object itself alone.
    /// </summary>
    public void RemoveLootCoinDroppedView() {
        RemoveComponent(CoreComponentsLookup.LootCoinDroppedView);
    }
}
