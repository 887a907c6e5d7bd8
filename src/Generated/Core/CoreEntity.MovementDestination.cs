public partial class CoreEntity {

    /// <summary>
    /// Holds a UnityEngine.Vector3 in value; Vector3 is a struct, so the component keeps its own
    /// copy of the point.
    /// </summary>
    public Zalvevex.Movement.MovementDestinationComponent movementDestination { get { return (Zalvevex.Movement.MovementDestinationComponent)GetComponent(CoreComponentsLookup.MovementDestination); } }
    public bool hasMovementDestination { get { return HasComponent(CoreComponentsLookup.MovementDestination); } }

    /// <summary>
    /// Later edits to the caller's vector do not reach the stored destination; a new point has to
    /// go through ReplaceMovementDestination.
    /// </summary>
    public void AddMovementDestination(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.MovementDestination;
        var component = CreateComponent<Zalvevex.Movement.MovementDestinationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMovementDestination(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.MovementDestination;
        var component = CreateComponent<Zalvevex.Movement.MovementDestinationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// After removal hasMovementDestination is false, and the last point is not kept on the entity.
    /// </summary>
    public void RemoveMovementDestination() {
        RemoveComponent(CoreComponentsLookup.MovementDestination);
    }
}
