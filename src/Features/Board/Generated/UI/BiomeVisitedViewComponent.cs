/*
 * Wraps an IBiomeVisitedView in a BiomeVisitedViewComponent and stores it on a UiEntity at the
 * BiomeVisitedView index, with a typed getter, a presence check and add, replace and remove calls.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Board.BiomeVisitedViewComponent biomeVisitedView { get { return (Zalvevex.Board.BiomeVisitedViewComponent)GetComponent(UiComponentsLookup.BiomeVisitedView); } }
    public bool hasBiomeVisitedView { get { return HasComponent(UiComponentsLookup.BiomeVisitedView); } }

    public void AddBiomeVisitedView(Zalvevex.Board.IBiomeVisitedView newInstance) {
        var index = UiComponentsLookup.BiomeVisitedView;
        var component = CreateComponent<Zalvevex.Board.BiomeVisitedViewComponent>(index);
        component.instance = newInstance;
        // Entitas rejects an add when the slot is already filled; ReplaceBiomeVisitedView below
        // also covers that case.
        AddComponent(index, component);
    }

    public void ReplaceBiomeVisitedView(Zalvevex.Board.IBiomeVisitedView newInstance) {
        var index = UiComponentsLookup.BiomeVisitedView;
        var component = CreateComponent<Zalvevex.Board.BiomeVisitedViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveBiomeVisitedView() {
        RemoveComponent(UiComponentsLookup.BiomeVisitedView);
    }
}
