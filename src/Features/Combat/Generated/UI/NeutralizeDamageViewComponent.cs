/*
 * Stores an IDamageNeutralizeView on a UiEntity inside a NeutralizeDamageViewComponent at the
 * NeutralizeDamageView index. The interface name puts its words in a different order from the
 * component and the accessors, which all use the NeutralizeDamage form.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Combat.NeutralizeDamageViewComponent neutralizeDamageView { get { return (Zalvevex.Combat.NeutralizeDamageViewComponent)GetComponent(UiComponentsLookup.NeutralizeDamageView); } }
    public bool hasNeutralizeDamageView { get { return HasComponent(UiComponentsLookup.NeutralizeDamageView); } }

    public void AddNeutralizeDamageView(Zalvevex.Combat.IDamageNeutralizeView newInstance) {
        var index = UiComponentsLookup.NeutralizeDamageView;
        var component = CreateComponent<Zalvevex.Combat.NeutralizeDamageViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceNeutralizeDamageView(Zalvevex.Combat.IDamageNeutralizeView newInstance) {
        var index = UiComponentsLookup.NeutralizeDamageView;
        var component = CreateComponent<Zalvevex.Combat.NeutralizeDamageViewComponent>(index);
        component.instance = newInstance;
        // ReplaceComponent fills the slot whether or not it was empty, so this works as
        // add-or-update.
        ReplaceComponent(index, component);
    }

    public void RemoveNeutralizeDamageView() {
        RemoveComponent(UiComponentsLookup.NeutralizeDamageView);
    }
}
