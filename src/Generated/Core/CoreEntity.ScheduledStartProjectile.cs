public partial class CoreEntity {

    /// <summary>
    /// Typed read of the scheduled-start component. There is no presence check.
    /// </summary>
    public Zalvevex.Traps.ScheduledStartProjectileComponent scheduledStartProjectile { get { return (Zalvevex.Traps.ScheduledStartProjectileComponent)GetComponent(CoreComponentsLookup.ScheduledStartProjectile); } }
    public bool hasScheduledStartProjectile { get { return HasComponent(CoreComponentsLookup.ScheduledStartProjectile); } }

    /// <summary>
    /// All three fields are filled before AddComponent, so the component is never added half set.
    /// Example: AddScheduledStartProjectile(actor, Vector3.right, 2.5f) gives actor, direction (1,
    /// 0, 0) and distanceNeeded 2.5. No argument is validated.
    /// </summary>
    public void AddScheduledStartProjectile(Zalvevex.IActor newActor, UnityEngine.Vector3 newDirection, float newDistanceNeeded) {
        var index = CoreComponentsLookup.ScheduledStartProjectile;
        var component = CreateComponent<Zalvevex.Traps.ScheduledStartProjectileComponent>(index);
        component.actor = newActor;
        component.direction = newDirection;
        component.distanceNeeded = newDistanceNeeded;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the same three arguments as the Add method. Every field must be passed again, because
    /// a new component is created instead of the old values being kept.
    /// </summary>
    public void ReplaceScheduledStartProjectile(Zalvevex.IActor newActor, UnityEngine.Vector3 newDirection, float newDistanceNeeded) {
        var index = CoreComponentsLookup.ScheduledStartProjectile;
        var component = CreateComponent<Zalvevex.Traps.ScheduledStartProjectileComponent>(index);
        component.actor = newActor;
        component.direction = newDirection;
        component.distanceNeeded = newDistanceNeeded;
        ReplaceComponent(index, component);
    }

    public void RemoveScheduledStartProjectile() {
        RemoveComponent(CoreComponentsLookup.ScheduledStartProjectile);
    }
}
