public partial class CoreEntity {

    /// <summary>
    /// A single float cap in value; this partial stores it and enforces nothing about speed itself.
    /// </summary>
    public Zalvevex.Movement.MaxVelocityComponent maxVelocity { get { return (Zalvevex.Movement.MaxVelocityComponent)GetComponent(CoreComponentsLookup.MaxVelocity); } }
    public bool hasMaxVelocity { get { return HasComponent(CoreComponentsLookup.MaxVelocity); } }

    /// <summary>
    /// A zero or negative newValue is stored unchanged; what such values mean is up to the code
    /// that reads maxVelocity.value.
    /// </summary>
    public void AddMaxVelocity(float newValue) {
        var index = CoreComponentsLookup.MaxVelocity;
        var component = CreateComponent<Zalvevex.Movement.MaxVelocityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the cap through ReplaceComponent.
    /// </summary>
    public void ReplaceMaxVelocity(float newValue) {
        var index = CoreComponentsLookup.MaxVelocity;
        var component = CreateComponent<Zalvevex.Movement.MaxVelocityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxVelocity() {
        RemoveComponent(CoreComponentsLookup.MaxVelocity);
    }
}
