/*
 * Lets a UiEntity hold, read, swap and drop one IBiomeUnlockedView, wrapped in a
 * BiomeUnlockedViewComponent at the BiomeUnlockedView slot of UiComponentsLookup. Every member
 * goes through that one index, so the slot and the type cast must agree with the lookup table.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Board.BiomeUnlockedViewComponent biomeUnlockedView { get { return (Zalvevex.Board.BiomeUnlockedViewComponent)GetComponent(UiComponentsLookup.BiomeUnlockedView); } }
    public bool hasBiomeUnlockedView { get { return HasComponent(UiComponentsLookup.BiomeUnlockedView); } }

    public void AddBiomeUnlockedView(Zalvevex.Board.IBiomeUnlockedView newInstance) {
        var index = UiComponentsLookup.BiomeUnlockedView;
        // The component may come from the slot's pool, so instance is set on every call.
        var component = CreateComponent<Zalvevex.Board.BiomeUnlockedViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceBiomeUnlockedView(Zalvevex.Board.IBiomeUnlockedView newInstance) {
        var index = UiComponentsLookup.BiomeUnlockedView;
        var component = CreateComponent<Zalvevex.Board.BiomeUnlockedViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveBiomeUnlockedView() {
        RemoveComponent(UiComponentsLookup.BiomeUnlockedView);
    }
}
