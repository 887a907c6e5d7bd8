public partial class CoreEntity {

    /// <summary>
    /// Casts the stored component to its type; check hasAcceleration first, since the entity may
    /// not hold one.
    /// </summary>
    public Zalvevex.Movement.AccelerationComponent acceleration { get { return (Zalvevex.Movement.AccelerationComponent)GetComponent(CoreComponentsLookup.Acceleration); } }
    public bool hasAcceleration { get { return HasComponent(CoreComponentsLookup.Acceleration); } }

    /// <summary>
    /// CreateComponent takes a pooled instance when one is available; Entitas raises an error if
    /// Acceleration is already present, so use ReplaceAcceleration in that case.
    /// </summary>
    public void AddAcceleration(float newValue) {
        var index = CoreComponentsLookup.Acceleration;
        var component = CreateComponent<Zalvevex.Movement.AccelerationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAcceleration(float newValue) {
        var index = CoreComponentsLookup.Acceleration;
        var component = CreateComponent<Zalvevex.Movement.AccelerationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Requires the component to be present.
    /// </summary>
    public void RemoveAcceleration() {
        RemoveComponent(CoreComponentsLookup.Acceleration);
    }
}
