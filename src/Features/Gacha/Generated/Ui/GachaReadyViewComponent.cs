/*
 * Gives UiEntity typed access to an IGachaReadyView held in a GachaReadyViewComponent at the
 * GachaReadyView index. The add and replace calls each build the component first and then hand it
 * to the entity.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Gacha.GachaReadyViewComponent gachaReadyView { get { return (Zalvevex.Gacha.GachaReadyViewComponent)GetComponent(UiComponentsLookup.GachaReadyView); } }
    public bool hasGachaReadyView { get { return HasComponent(UiComponentsLookup.GachaReadyView); } }

    public void AddGachaReadyView(Zalvevex.Gacha.IGachaReadyView newInstance) {
        var index = UiComponentsLookup.GachaReadyView;
        var component = CreateComponent<Zalvevex.Gacha.GachaReadyViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceGachaReadyView(Zalvevex.Gacha.IGachaReadyView newInstance) {
        var index = UiComponentsLookup.GachaReadyView;
        var component = CreateComponent<Zalvevex.Gacha.GachaReadyViewComponent>(index);
        component.instance = newInstance;
        // Replace raises the entity's replace event instead of a remove and an add.
        ReplaceComponent(index, component);
    }

    public void RemoveGachaReadyView() {
        RemoveComponent(UiComponentsLookup.GachaReadyView);
    }
}
