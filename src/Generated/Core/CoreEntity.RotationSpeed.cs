public partial class CoreEntity {

    /// <summary>
    /// Typed read of the rotation-speed component, with no presence check.
    /// </summary>
    public Zalvevex.Movement.RotationSpeedComponent rotationSpeed { get { return (Zalvevex.Movement.RotationSpeedComponent)GetComponent(CoreComponentsLookup.RotationSpeed); } }
    public bool hasRotationSpeed { get { return HasComponent(CoreComponentsLookup.RotationSpeed); } }

    /// <summary>
    /// The float goes in unchanged; zero or negative values are not rejected here.
    /// </summary>
    public void AddRotationSpeed(float newValue) {
        var index = CoreComponentsLookup.RotationSpeed;
        var component = CreateComponent<Zalvevex.Movement.RotationSpeedComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplaceRotationSpeed(90f) creates a new component with value 90 and passes it to
    /// ReplaceComponent. The old component object is not modified by this method.
    /// </summary>
    public void ReplaceRotationSpeed(float newValue) {
        var index = CoreComponentsLookup.RotationSpeed;
        var component = CreateComponent<Zalvevex.Movement.RotationSpeedComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotationSpeed() {
        RemoveComponent(CoreComponentsLookup.RotationSpeed);
    }
}
