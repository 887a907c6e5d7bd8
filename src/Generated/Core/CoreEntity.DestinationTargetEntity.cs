public partial class CoreEntity {

    /// <summary>
    /// Holds another CoreEntity that is used as the movement destination target.
    /// </summary>
    public Zalvevex.Movement.Destination.DestinationTargetEntityComponent destinationTargetEntity { get { return (Zalvevex.Movement.Destination.DestinationTargetEntityComponent)GetComponent(CoreComponentsLookup.DestinationTargetEntity); } }
    public bool hasDestinationTargetEntity { get { return HasComponent(CoreComponentsLookup.DestinationTargetEntity); } }

    /// <summary>
    /// Only the reference to newValue is kept and the target entity itself is not copied, so its
    /// later changes are visible through this component.
    /// </summary>
    public void AddDestinationTargetEntity(CoreEntity newValue) {
        var index = CoreComponentsLookup.DestinationTargetEntity;
        var component = CreateComponent<Zalvevex.Movement.Destination.DestinationTargetEntityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Points the destination at a different entity, or sets one if none was held.
    /// </summary>
    public void ReplaceDestinationTargetEntity(CoreEntity newValue) {
        var index = CoreComponentsLookup.DestinationTargetEntity;
        var component = CreateComponent<Zalvevex.Movement.Destination.DestinationTargetEntityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDestinationTargetEntity() {
        RemoveComponent(CoreComponentsLookup.DestinationTargetEntity);
    }
}
