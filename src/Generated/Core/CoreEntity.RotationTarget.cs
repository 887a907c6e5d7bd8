public partial class CoreEntity {

    /// <summary>
    /// Typed read of the rotation-target component. The cast does not check presence.
    /// </summary>
    public Zalvevex.Movement.RotationTargetComponent rotationTarget { get { return (Zalvevex.Movement.RotationTargetComponent)GetComponent(CoreComponentsLookup.RotationTarget); } }
    public bool hasRotationTarget { get { return HasComponent(CoreComponentsLookup.RotationTarget); } }

    /// <summary>
    /// Stores a Vector3 point as value. The Rotation component's forward field is not touched, so
    /// target and current rotation live in separate components.
    /// </summary>
    public void AddRotationTarget(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.RotationTarget;
        var component = CreateComponent<Zalvevex.Movement.RotationTargetComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same build as the Add method, ending with ReplaceComponent.
    /// </summary>
    public void ReplaceRotationTarget(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.RotationTarget;
        var component = CreateComponent<Zalvevex.Movement.RotationTargetComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotationTarget() {
        RemoveComponent(CoreComponentsLookup.RotationTarget);
    }
}
