public partial class CoreEntity {

    /// <summary>
    /// Typed read of the speed-modifier component. This is a separate component from speed, and
    /// nothing here combines the two.
    /// </summary>
    public Zalvevex.Movement.SpeedModifierComponent speedModifier { get { return (Zalvevex.Movement.SpeedModifierComponent)GetComponent(CoreComponentsLookup.SpeedModifier); } }
    public bool hasSpeedModifier { get { return HasComponent(CoreComponentsLookup.SpeedModifier); } }

    /// <summary>
    /// Example: AddSpeedModifier(0.5f) stores 0.5 as value. The float is not range checked, so 0 or
    /// negative values are kept as given.
    /// </summary>
    public void AddSpeedModifier(float newValue) {
        var index = CoreComponentsLookup.SpeedModifier;
        var component = CreateComponent<Zalvevex.Movement.SpeedModifierComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Creates a new component with the value and calls ReplaceComponent.
    /// </summary>
    public void ReplaceSpeedModifier(float newValue) {
        var index = CoreComponentsLookup.SpeedModifier;
        var component = CreateComponent<Zalvevex.Movement.SpeedModifierComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSpeedModifier() {
        RemoveComponent(CoreComponentsLookup.SpeedModifier);
    }
}
