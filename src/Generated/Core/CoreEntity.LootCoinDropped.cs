public partial class CoreEntity {

    /// <summary>
    /// Reused whenever the component pool for this index is empty, so turning the flag on normally
    /// allocates nothing.
    /// </summary>
    static readonly Zalvevex.Effect.LootCoin.LootCoinDroppedComponent lootCoinDroppedComponent = new Zalvevex.Effect.LootCoin.LootCoinDroppedComponent();

    public bool isLootCoinDropped {
        get { return HasComponent(CoreComponentsLookup.LootCoinDropped); }
        set {
            // Only a real change, false to true or true to false, reaches AddComponent or
            // RemoveComponent; any other assignment returns at once.
            if (value != isLootCoinDropped) {
                var index = CoreComponentsLookup.LootCoinDropped;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : lootCoinDroppedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
