public partial class CoreEntity {

    /// <summary>
    /// Holds one float in value; this partial only stores and returns it and gives it no unit or
    /// range.
    /// </summary>
    public Zalvevex.Movement.Destination.FaceDestinationComponent faceDestination { get { return (Zalvevex.Movement.Destination.FaceDestinationComponent)GetComponent(CoreComponentsLookup.FaceDestination); } }
    public bool hasFaceDestination { get { return HasComponent(CoreComponentsLookup.FaceDestination); } }

    /// <summary>
    /// Writes value before AddComponent so the component is complete when the entity announces it.
    /// </summary>
    public void AddFaceDestination(float newValue) {
        var index = CoreComponentsLookup.FaceDestination;
        var component = CreateComponent<Zalvevex.Movement.Destination.FaceDestinationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this for updates: calling AddFaceDestination on an entity that already has one is
    /// rejected by AddComponent.
    /// </summary>
    public void ReplaceFaceDestination(float newValue) {
        var index = CoreComponentsLookup.FaceDestination;
        var component = CreateComponent<Zalvevex.Movement.Destination.FaceDestinationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveFaceDestination() {
        RemoveComponent(CoreComponentsLookup.FaceDestination);
    }
}
