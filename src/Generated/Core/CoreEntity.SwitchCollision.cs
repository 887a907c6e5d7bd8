public partial class CoreEntity {

    /// <summary>
    /// Typed read of the switch-collision component; its switchActor field holds the IActor passed
    /// in.
    /// </summary>
    public Zalvevex.Effect.Pickup.SwitchCollisionComponent switchCollision { get { return (Zalvevex.Effect.Pickup.SwitchCollisionComponent)GetComponent(CoreComponentsLookup.SwitchCollision); } }
    public bool hasSwitchCollision { get { return HasComponent(CoreComponentsLookup.SwitchCollision); } }

    /// <summary>
    /// Stores the IActor in switchActor before AddComponent. The argument is not checked for null.
    /// </summary>
    public void AddSwitchCollision(Zalvevex.IActor newSwitchActor) {
        var index = CoreComponentsLookup.SwitchCollision;
        var component = CreateComponent<Zalvevex.Effect.Pickup.SwitchCollisionComponent>(index);
        component.switchActor = newSwitchActor;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same build as AddSwitchCollision, ending with ReplaceComponent. A new component is created
    /// each call.
    /// </summary>
    public void ReplaceSwitchCollision(Zalvevex.IActor newSwitchActor) {
        var index = CoreComponentsLookup.SwitchCollision;
        var component = CreateComponent<Zalvevex.Effect.Pickup.SwitchCollisionComponent>(index);
        component.switchActor = newSwitchActor;
        ReplaceComponent(index, component);
    }

    public void RemoveSwitchCollision() {
        RemoveComponent(CoreComponentsLookup.SwitchCollision);
    }
}
