public partial class CoreEntity {

    /// <summary>
    /// The slot holds one listener object per entity, not a list, so setting a second one through
    /// ReplaceExtraLifesChangeListener replaces the first.
    /// </summary>
    public Zalvevex.Effect.ExtraLifes.ExtraLifesChangeListenerComponent extraLifesChangeListener { get { return (Zalvevex.Effect.ExtraLifes.ExtraLifesChangeListenerComponent)GetComponent(CoreComponentsLookup.ExtraLifesChangeListener); } }
    public bool hasExtraLifesChangeListener { get { return HasComponent(CoreComponentsLookup.ExtraLifesChangeListener); } }

    /// <summary>
    /// The reference is stored unchecked, so code that calls through instance must handle a null
    /// listener itself.
    /// </summary>
    public void AddExtraLifesChangeListener(Zalvevex.Effect.ExtraLifes.IExtraLifesChangeListener newInstance) {
        var index = CoreComponentsLookup.ExtraLifesChangeListener;
        var component = CreateComponent<Zalvevex.Effect.ExtraLifes.ExtraLifesChangeListenerComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceExtraLifesChangeListener(Zalvevex.Effect.ExtraLifes.IExtraLifesChangeListener newInstance) {
        var index = CoreComponentsLookup.ExtraLifesChangeListener;
        var component = CreateComponent<Zalvevex.Effect.ExtraLifes.ExtraLifesChangeListenerComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing the component detaches the listener from this entity; the listener object itself is
    /// left untouched.
    /// </summary>
    public void RemoveExtraLifesChangeListener() {
        RemoveComponent(CoreComponentsLookup.ExtraLifesChangeListener);
    }
}
