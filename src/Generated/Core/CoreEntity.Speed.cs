public partial class CoreEntity {

    /// <summary>
    /// Typed read of the speed component, with no presence check.
    /// </summary>
    public Zalvevex.Movement.SpeedComponent speed { get { return (Zalvevex.Movement.SpeedComponent)GetComponent(CoreComponentsLookup.Speed); } }
    public bool hasSpeed { get { return HasComponent(CoreComponentsLookup.Speed); } }

    /// <summary>
    /// Example: AddSpeed(4.5f) creates a component whose value is 4.5 and adds it. Zero or negative
    /// values pass through unchecked.
    /// </summary>
    public void AddSpeed(float newValue) {
        var index = CoreComponentsLookup.Speed;
        var component = CreateComponent<Zalvevex.Movement.SpeedComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same steps as AddSpeed, ending in ReplaceComponent.
    /// </summary>
    public void ReplaceSpeed(float newValue) {
        var index = CoreComponentsLookup.Speed;
        var component = CreateComponent<Zalvevex.Movement.SpeedComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSpeed() {
        RemoveComponent(CoreComponentsLookup.Speed);
    }
}
