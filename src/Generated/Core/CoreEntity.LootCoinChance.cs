public partial class CoreEntity {

    /// <summary>
    /// Holds one float in value, and nothing in this partial limits its range.
    /// </summary>
    public Zalvevex.Effect.LootCoin.LootCoinChanceComponent lootCoinChance { get { return (Zalvevex.Effect.LootCoin.LootCoinChanceComponent)GetComponent(CoreComponentsLookup.LootCoinChance); } }
    public bool hasLootCoinChance { get { return HasComponent(CoreComponentsLookup.LootCoinChance); } }

    /// <summary>
    /// Example: AddLootCoinChance(0.25f) stores 0.25 exactly as passed; no clamping to any range
    /// happens in this method.
    /// </summary>
    public void AddLootCoinChance(float newValue) {
        var index = CoreComponentsLookup.LootCoinChance;
        var component = CreateComponent<Zalvevex.Effect.LootCoin.LootCoinChanceComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this to update an existing chance, because AddComponent does not accept an entity that
    /// already has one at this index.
    /// </summary>
    public void ReplaceLootCoinChance(float newValue) {
        var index = CoreComponentsLookup.LootCoinChance;
        var component = CreateComponent<Zalvevex.Effect.LootCoin.LootCoinChanceComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLootCoinChance() {
        RemoveComponent(CoreComponentsLookup.LootCoinChance);
    }
}
