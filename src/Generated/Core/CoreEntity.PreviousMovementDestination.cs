public partial class CoreEntity {

    /// <summary>
    /// Typed read of this slot. The cast does not check presence.
    /// </summary>
    public Zalvevex.Movement.PreviousMovementDestinationComponent previousMovementDestination { get { return (Zalvevex.Movement.PreviousMovementDestinationComponent)GetComponent(CoreComponentsLookup.PreviousMovementDestination); } }
    public bool hasPreviousMovementDestination { get { return HasComponent(CoreComponentsLookup.PreviousMovementDestination); } }

    /// <summary>
    /// Stores one Vector3 as value. Nothing here reads any other movement component, so the caller
    /// supplies the earlier point itself.
    /// </summary>
    public void AddPreviousMovementDestination(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.PreviousMovementDestination;
        var component = CreateComponent<Zalvevex.Movement.PreviousMovementDestinationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplacePreviousMovementDestination(Vector3.zero) leaves a new component with value
    /// (0, 0, 0). The Vector3 struct is copied into the field.
    /// </summary>
    public void ReplacePreviousMovementDestination(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.PreviousMovementDestination;
        var component = CreateComponent<Zalvevex.Movement.PreviousMovementDestinationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePreviousMovementDestination() {
        RemoveComponent(CoreComponentsLookup.PreviousMovementDestination);
    }
}
