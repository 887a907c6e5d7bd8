public partial class CoreEntity {

    /// <summary>
    /// Typed read of the start-projectile component. The cast does not check presence.
    /// </summary>
    public Zalvevex.Traps.StartProjectileComponent startProjectile { get { return (Zalvevex.Traps.StartProjectileComponent)GetComponent(CoreComponentsLookup.StartProjectile); } }
    public bool hasStartProjectile { get { return HasComponent(CoreComponentsLookup.StartProjectile); } }

    /// <summary>
    /// Unlike ScheduledStartProjectile, this component holds only the actor, with no direction or
    /// distance. newActor is stored without a null check.
    /// </summary>
    public void AddStartProjectile(Zalvevex.IActor newActor) {
        var index = CoreComponentsLookup.StartProjectile;
        var component = CreateComponent<Zalvevex.Traps.StartProjectileComponent>(index);
        component.actor = newActor;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component around newActor and passes it to ReplaceComponent.
    /// </summary>
    public void ReplaceStartProjectile(Zalvevex.IActor newActor) {
        var index = CoreComponentsLookup.StartProjectile;
        var component = CreateComponent<Zalvevex.Traps.StartProjectileComponent>(index);
        component.actor = newActor;
        ReplaceComponent(index, component);
    }

    public void RemoveStartProjectile() {
        RemoveComponent(CoreComponentsLookup.StartProjectile);
    }
}
