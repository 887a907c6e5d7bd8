public partial class CoreEntity {

    /// <summary>
    /// The rotation component stores a forward direction vector in its forward field, not an angle.
    /// </summary>
    public Zalvevex.Actor.RotationComponent rotation { get { return (Zalvevex.Actor.RotationComponent)GetComponent(CoreComponentsLookup.Rotation); } }
    public bool hasRotation { get { return HasComponent(CoreComponentsLookup.Rotation); } }

    /// <summary>
    /// Example: AddRotation(Vector3.forward) sets forward to (0, 0, 1). The vector is stored as
    /// given, without normalising, and a zero vector is not rejected.
    /// </summary>
    public void AddRotation(UnityEngine.Vector3 newForward) {
        var index = CoreComponentsLookup.Rotation;
        var component = CreateComponent<Zalvevex.Actor.RotationComponent>(index);
        component.forward = newForward;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same build as AddRotation, finished with ReplaceComponent.
    /// </summary>
    public void ReplaceRotation(UnityEngine.Vector3 newForward) {
        var index = CoreComponentsLookup.Rotation;
        var component = CreateComponent<Zalvevex.Actor.RotationComponent>(index);
        component.forward = newForward;
        ReplaceComponent(index, component);
    }

    public void RemoveRotation() {
        RemoveComponent(CoreComponentsLookup.Rotation);
    }
}
