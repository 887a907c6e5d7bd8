/*
 * Attaches an IGachaRewardView to a UiEntity through a GachaRewardViewComponent stored at the
 * GachaRewardView index, read back by a typed getter and tested by hasGachaRewardView.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Gacha.GachaRewardViewComponent gachaRewardView { get { return (Zalvevex.Gacha.GachaRewardViewComponent)GetComponent(UiComponentsLookup.GachaRewardView); } }
    public bool hasGachaRewardView { get { return HasComponent(UiComponentsLookup.GachaRewardView); } }

    public void AddGachaRewardView(Zalvevex.Gacha.IGachaRewardView newInstance) {
        var index = UiComponentsLookup.GachaRewardView;
        // The component is filled before it is attached, so anything reacting to the add sees
        // instance already set.
        var component = CreateComponent<Zalvevex.Gacha.GachaRewardViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceGachaRewardView(Zalvevex.Gacha.IGachaRewardView newInstance) {
        var index = UiComponentsLookup.GachaRewardView;
        var component = CreateComponent<Zalvevex.Gacha.GachaRewardViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveGachaRewardView() {
        RemoveComponent(UiComponentsLookup.GachaRewardView);
    }
}
