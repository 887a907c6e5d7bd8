public partial class CoreEntity {

    /// <summary>
    /// Returns the attached component cast to VelocityModifierViewComponent; it does not test
    /// presence, so pair it with hasVelocityModifierView.
    /// </summary>
    public Zalvevex.Effect.VelocityModifier.VelocityModifierViewComponent velocityModifierView { get { return (Zalvevex.Effect.VelocityModifier.VelocityModifierViewComponent)GetComponent(CoreComponentsLookup.VelocityModifierView); } }
    public bool hasVelocityModifierView { get { return HasComponent(CoreComponentsLookup.VelocityModifierView); } }

    /// <summary>
    /// Any IVelocityModifierView implementation can be stored in instance; the field is assigned
    /// before AddComponent so a recycled component never carries a previous view.
    /// </summary>
    public void AddVelocityModifierView(Zalvevex.Effect.VelocityModifier.IVelocityModifierView newInstance) {
        var index = CoreComponentsLookup.VelocityModifierView;
        var component = CreateComponent<Zalvevex.Effect.VelocityModifier.VelocityModifierViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceVelocityModifierView(Zalvevex.Effect.VelocityModifier.IVelocityModifierView newInstance) {
        var index = CoreComponentsLookup.VelocityModifierView;
        var component = CreateComponent<Zalvevex.Effect.VelocityModifier.VelocityModifierViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing takes the entity out of CoreMatcher.VelocityModifierView; this call does nothing to
    /// the view object that instance referred to.
    /// </summary>
    public void RemoveVelocityModifierView() {
        RemoveComponent(CoreComponentsLookup.VelocityModifierView);
    }
}
