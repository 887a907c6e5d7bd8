public partial class CoreEntity {

    /// <summary>
    /// Stores the other entity as Entitas.IEntity rather than CoreEntity, so readers must cast to
    /// reach its typed members.
    /// </summary>
    public Zalvevex.Actor.LockPositionComponent lockPosition { get { return (Zalvevex.Actor.LockPositionComponent)GetComponent(CoreComponentsLookup.LockPosition); } }
    public bool hasLockPosition { get { return HasComponent(CoreComponentsLookup.LockPosition); } }

    /// <summary>
    /// The entity is held by reference only; if it is later destroyed, this component still points
    /// at it until removed or replaced.
    /// </summary>
    public void AddLockPosition(Entitas.IEntity newEntity) {
        var index = CoreComponentsLookup.LockPosition;
        var component = CreateComponent<Zalvevex.Actor.LockPositionComponent>(index);
        component.entity = newEntity;
        AddComponent(index, component);
    }

    public void ReplaceLockPosition(Entitas.IEntity newEntity) {
        var index = CoreComponentsLookup.LockPosition;
        var component = CreateComponent<Zalvevex.Actor.LockPositionComponent>(index);
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveLockPosition() {
        RemoveComponent(CoreComponentsLookup.LockPosition);
    }
}
