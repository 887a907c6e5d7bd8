public partial class CoreEntity {

    /// <summary>
    /// Stores a Vector3 in value with no normalization here, so its length is whatever the caller
    /// passed.
    /// </summary>
    public Zalvevex.Movement.MovementDirectionComponent movementDirection { get { return (Zalvevex.Movement.MovementDirectionComponent)GetComponent(CoreComponentsLookup.MovementDirection); } }
    public bool hasMovementDirection { get { return HasComponent(CoreComponentsLookup.MovementDirection); } }

    /// <summary>
    /// Example: AddMovementDirection(new Vector3(3, 0, 4)) stores a vector of length 5, not a unit
    /// vector.
    /// </summary>
    public void AddMovementDirection(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.MovementDirection;
        var component = CreateComponent<Zalvevex.Movement.MovementDirectionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Direction changes belong here rather than on movementDirection.value, so each change goes
    /// through ReplaceComponent.
    /// </summary>
    public void ReplaceMovementDirection(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.MovementDirection;
        var component = CreateComponent<Zalvevex.Movement.MovementDirectionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMovementDirection() {
        RemoveComponent(CoreComponentsLookup.MovementDirection);
    }
}
