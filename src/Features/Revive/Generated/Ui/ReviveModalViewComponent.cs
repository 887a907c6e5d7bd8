/*
 * Holds a ReviveModalView on a UiEntity in the view field of a ReviveModalViewComponent at the
 * ReviveModalView index. UiContext's SetReviveModalView and ReplaceReviveModalView call the add
 * and replace methods here on its single revive entity.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Revive.ReviveModalViewComponent reviveModalView { get { return (Zalvevex.Revive.ReviveModalViewComponent)GetComponent(UiComponentsLookup.ReviveModalView); } }
    public bool hasReviveModalView { get { return HasComponent(UiComponentsLookup.ReviveModalView); } }

    public void AddReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
        var index = UiComponentsLookup.ReviveModalView;
        var component = CreateComponent<Zalvevex.Revive.ReviveModalViewComponent>(index);
        component.view = newView;
        AddComponent(index, component);
    }

    public void ReplaceReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
        var index = UiComponentsLookup.ReviveModalView;
        var component = CreateComponent<Zalvevex.Revive.ReviveModalViewComponent>(index);
        component.view = newView;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Clears only this slot, whereas UiContext.RemoveReviveModalView destroys the whole entity.
    /// </summary>
    public void RemoveReviveModalView() {
        RemoveComponent(UiComponentsLookup.ReviveModalView);
    }
}
