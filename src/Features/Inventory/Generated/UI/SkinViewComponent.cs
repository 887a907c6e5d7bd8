/*
 * Stores an ISkinView on a UiEntity through a SkinViewComponent at the SkinView index, read with a
 * typed getter and changed with add, replace and remove calls.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Inventory.Skins.SkinViewComponent skinView { get { return (Zalvevex.Inventory.Skins.SkinViewComponent)GetComponent(UiComponentsLookup.SkinView); } }
    public bool hasSkinView { get { return HasComponent(UiComponentsLookup.SkinView); } }

    public void AddSkinView(Zalvevex.Inventory.Skins.ISkinView newInstance) {
        var index = UiComponentsLookup.SkinView;
        var component = CreateComponent<Zalvevex.Inventory.Skins.SkinViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this when the entity may already hold a skin view, since AddSkinView on a filled slot is
    /// an error.
    /// </summary>
    public void ReplaceSkinView(Zalvevex.Inventory.Skins.ISkinView newInstance) {
        var index = UiComponentsLookup.SkinView;
        var component = CreateComponent<Zalvevex.Inventory.Skins.SkinViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveSkinView() {
        RemoveComponent(UiComponentsLookup.SkinView);
    }
}
