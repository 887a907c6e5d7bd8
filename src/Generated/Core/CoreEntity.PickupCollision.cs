public partial class CoreEntity {

    /// <summary>
    /// Holds two IActor references, pickupActor and target; they are stored side by side, and this
    /// partial does not relate them.
    /// </summary>
    public Zalvevex.Effect.Pickup.PickupCollisionComponent pickupCollision { get { return (Zalvevex.Effect.Pickup.PickupCollisionComponent)GetComponent(CoreComponentsLookup.PickupCollision); } }
    public bool hasPickupCollision { get { return HasComponent(CoreComponentsLookup.PickupCollision); } }

    /// <summary>
    /// Argument order matters: the first becomes pickupActor and the second target, and passing
    /// them swapped stores them swapped with no error.
    /// </summary>
    public void AddPickupCollision(Zalvevex.IActor newPickupActor, Zalvevex.IActor newTarget) {
        var index = CoreComponentsLookup.PickupCollision;
        var component = CreateComponent<Zalvevex.Effect.Pickup.PickupCollisionComponent>(index);
        component.pickupActor = newPickupActor;
        component.target = newTarget;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both actors are reset on replace, so a pooled component cannot carry over either old
    /// reference.
    /// </summary>
    public void ReplacePickupCollision(Zalvevex.IActor newPickupActor, Zalvevex.IActor newTarget) {
        var index = CoreComponentsLookup.PickupCollision;
        var component = CreateComponent<Zalvevex.Effect.Pickup.PickupCollisionComponent>(index);
        component.pickupActor = newPickupActor;
        component.target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemovePickupCollision() {
        RemoveComponent(CoreComponentsLookup.PickupCollision);
    }
}
