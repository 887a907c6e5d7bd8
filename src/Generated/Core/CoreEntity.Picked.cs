public partial class CoreEntity {

    /// <summary>
    /// Holds one CoreEntity reference in owner.
    /// </summary>
    public Zalvevex.Effect.Pickup.PickedComponent picked { get { return (Zalvevex.Effect.Pickup.PickedComponent)GetComponent(CoreComponentsLookup.Picked); } }
    public bool hasPicked { get { return HasComponent(CoreComponentsLookup.Picked); } }

    /// <summary>
    /// The owner reference is stored unchecked and may refer to any CoreEntity, this one included.
    /// </summary>
    public void AddPicked(CoreEntity newOwner) {
        var index = CoreComponentsLookup.Picked;
        var component = CreateComponent<Zalvevex.Effect.Pickup.PickedComponent>(index);
        component.owner = newOwner;
        AddComponent(index, component);
    }

    /// <summary>
    /// Reassigns the owner through ReplaceComponent, which also accepts an entity that had no
    /// Picked component yet.
    /// </summary>
    public void ReplacePicked(CoreEntity newOwner) {
        var index = CoreComponentsLookup.Picked;
        var component = CreateComponent<Zalvevex.Effect.Pickup.PickedComponent>(index);
        component.owner = newOwner;
        ReplaceComponent(index, component);
    }

    public void RemovePicked() {
        RemoveComponent(CoreComponentsLookup.Picked);
    }
}
