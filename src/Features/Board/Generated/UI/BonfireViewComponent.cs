/*
 * Attaches an IBonfireView to a UiEntity through a BonfireViewComponent at the BonfireView index,
 * giving a typed getter, a presence check and add, replace and remove calls.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Board.BonfireViewComponent bonfireView { get { return (Zalvevex.Board.BonfireViewComponent)GetComponent(UiComponentsLookup.BonfireView); } }
    public bool hasBonfireView { get { return HasComponent(UiComponentsLookup.BonfireView); } }

    public void AddBonfireView(Zalvevex.Board.IBonfireView newInstance) {
        var index = UiComponentsLookup.BonfireView;
        var component = CreateComponent<Zalvevex.Board.BonfireViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceBonfireView(Zalvevex.Board.IBonfireView newInstance) {
        var index = UiComponentsLookup.BonfireView;
        var component = CreateComponent<Zalvevex.Board.BonfireViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas treats removing an absent component as an error, so test hasBonfireView first when
    /// unsure.
    /// </summary>
    public void RemoveBonfireView() {
        RemoveComponent(UiComponentsLookup.BonfireView);
    }
}
