public partial class CoreEntity {

    /// <summary>
    /// Pairs the entity with an IIndicatorView object; the component keeps only this reference, in
    /// its instance field.
    /// </summary>
    public Zalvevex.Effect.Immortality.ImmortalityViewComponent immortalityView { get { return (Zalvevex.Effect.Immortality.ImmortalityViewComponent)GetComponent(CoreComponentsLookup.ImmortalityView); } }
    public bool hasImmortalityView { get { return HasComponent(CoreComponentsLookup.ImmortalityView); } }

    /// <summary>
    /// Takes the view by interface, so any implementation works; the reference is stored unchecked,
    /// null included.
    /// </summary>
    public void AddImmortalityView(Zalvevex.Effect.Immortality.IIndicatorView newInstance) {
        var index = CoreComponentsLookup.ImmortalityView;
        var component = CreateComponent<Zalvevex.Effect.Immortality.ImmortalityViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping views goes through ReplaceComponent, so one call both installs the new instance and
    /// notifies observers of the change.
    /// </summary>
    public void ReplaceImmortalityView(Zalvevex.Effect.Immortality.IIndicatorView newInstance) {
        var index = CoreComponentsLookup.ImmortalityView;
        var component = CreateComponent<Zalvevex.Effect.Immortality.ImmortalityViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveImmortalityView() {
        RemoveComponent(CoreComponentsLookup.ImmortalityView);
    }
}
