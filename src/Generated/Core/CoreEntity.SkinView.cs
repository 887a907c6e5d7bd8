public partial class CoreEntity {

    /// <summary>
    /// Typed read of the skin-view component; its instance field holds the ISkinView.
    /// </summary>
    public Zalvevex.Player.SkinViewComponent skinView { get { return (Zalvevex.Player.SkinViewComponent)GetComponent(CoreComponentsLookup.SkinView); } }
    public bool hasSkinView { get { return HasComponent(CoreComponentsLookup.SkinView); } }

    /// <summary>
    /// Stores the ISkinView reference in the new component before adding it. null is not rejected,
    /// and the view is not otherwise touched here.
    /// </summary>
    public void AddSkinView(Zalvevex.Player.ISkinView newInstance) {
        var index = CoreComponentsLookup.SkinView;
        var component = CreateComponent<Zalvevex.Player.SkinViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component with newInstance and hands it to ReplaceComponent.
    /// </summary>
    public void ReplaceSkinView(Zalvevex.Player.ISkinView newInstance) {
        var index = CoreComponentsLookup.SkinView;
        var component = CreateComponent<Zalvevex.Player.SkinViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveSkinView() {
        RemoveComponent(CoreComponentsLookup.SkinView);
    }
}
