public partial class CoreEntity {

    /// <summary>
    /// Reads the item-count component by cast, without checking presence. Use
    /// hasPickupDroppingNPCItemCount to test for it first.
    /// </summary>
    public Zalvevex.NPC.PickupDroppingNPCItemCountComponent pickupDroppingNPCItemCount { get { return (Zalvevex.NPC.PickupDroppingNPCItemCountComponent)GetComponent(CoreComponentsLookup.PickupDroppingNPCItemCount); } }
    public bool hasPickupDroppingNPCItemCount { get { return HasComponent(CoreComponentsLookup.PickupDroppingNPCItemCount); } }

    /// <summary>
    /// Example: AddPickupDroppingNPCItemCount(2) creates a component for this slot, sets value to 2
    /// and adds it. The int is stored as given, with no check for zero or negative counts.
    /// </summary>
    public void AddPickupDroppingNPCItemCount(int newValue) {
        var index = CoreComponentsLookup.PickupDroppingNPCItemCount;
        var component = CreateComponent<Zalvevex.NPC.PickupDroppingNPCItemCountComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same build as the Add method, finished with ReplaceComponent.
    /// </summary>
    public void ReplacePickupDroppingNPCItemCount(int newValue) {
        var index = CoreComponentsLookup.PickupDroppingNPCItemCount;
        var component = CreateComponent<Zalvevex.NPC.PickupDroppingNPCItemCountComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePickupDroppingNPCItemCount() {
        RemoveComponent(CoreComponentsLookup.PickupDroppingNPCItemCount);
    }
}
