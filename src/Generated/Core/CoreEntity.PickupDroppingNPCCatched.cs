public partial class CoreEntity {

    /// <summary>
    /// A single instance shared by the whole class. While the pool is empty, every entity whose
    /// isPickupDroppingNPCCatched is set to true receives this same object.
    /// </summary>
    static readonly Zalvevex.NPC.PickupDroppingNPCCatched pickupDroppingNPCCatchedComponent = new Zalvevex.NPC.PickupDroppingNPCCatched();

    public bool isPickupDroppingNPCCatched {
        get { return HasComponent(CoreComponentsLookup.PickupDroppingNPCCatched); }
        set {
            // Setting the value the entity already has does nothing. This means no second add, and
            // no removal of an absent component, reaches the base calls.
            if (value != isPickupDroppingNPCCatched) {
                var index = CoreComponentsLookup.PickupDroppingNPCCatched;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pickupDroppingNPCCatchedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
