public partial class CoreEntity {

    /// <summary>
    /// Returns the component that wraps the view; the IInvincibilityView itself is reached through
    /// invincibilityView.instance.
    /// </summary>
    public Zalvevex.Effect.Invincibility.InvincibilityViewComponent invincibilityView { get { return (Zalvevex.Effect.Invincibility.InvincibilityViewComponent)GetComponent(CoreComponentsLookup.InvincibilityView); } }
    public bool hasInvincibilityView { get { return HasComponent(CoreComponentsLookup.InvincibilityView); } }

    /// <summary>
    /// Fills instance on a component from CreateComponent, which may be reused, before attaching
    /// it, so no earlier view reference survives into it.
    /// </summary>
    public void AddInvincibilityView(Zalvevex.Effect.Invincibility.IInvincibilityView newInstance) {
        var index = CoreComponentsLookup.InvincibilityView;
        var component = CreateComponent<Zalvevex.Effect.Invincibility.InvincibilityViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceInvincibilityView(Zalvevex.Effect.Invincibility.IInvincibilityView newInstance) {
        var index = CoreComponentsLookup.InvincibilityView;
        var component = CreateComponent<Zalvevex.Effect.Invincibility.InvincibilityViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops only the component holding the reference; this method does nothing to the view object
    /// it pointed at.
    /// </summary>
    public void RemoveInvincibilityView() {
        RemoveComponent(CoreComponentsLookup.InvincibilityView);
    }
}
