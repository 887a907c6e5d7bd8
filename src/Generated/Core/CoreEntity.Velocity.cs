public partial class CoreEntity {

    public Zalvevex.Movement.VelocityComponent velocity { get { return (Zalvevex.Movement.VelocityComponent)GetComponent(CoreComponentsLookup.Velocity); } }
    public bool hasVelocity { get { return HasComponent(CoreComponentsLookup.Velocity); } }

    /// <summary>
    /// value is set on the possibly recycled instance before AddComponent, so nothing from an
    /// earlier owner leaks through; e.g. AddVelocity(2.5f) on an entity without velocity leaves
    /// velocity.value at 2.5f.
    /// </summary>
    public void AddVelocity(float newValue) {
        var index = CoreComponentsLookup.Velocity;
        var component = CreateComponent<Zalvevex.Movement.VelocityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceVelocity(float newValue) {
        var index = CoreComponentsLookup.Velocity;
        var component = CreateComponent<Zalvevex.Movement.VelocityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// After removal hasVelocity is false and the entity no longer matches CoreMatcher.Velocity.
    /// </summary>
    public void RemoveVelocity() {
        RemoveComponent(CoreComponentsLookup.Velocity);
    }
}
