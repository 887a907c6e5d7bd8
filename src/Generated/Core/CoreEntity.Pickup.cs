public partial class CoreEntity {

    /// <summary>
    /// Single static instance that isPickup uses when the component pool is empty; no fields are
    /// written to it.
    /// </summary>
    static readonly Zalvevex.Effect.Pickup.PickupComponent pickupComponent = new Zalvevex.Effect.Pickup.PickupComponent();

    public bool isPickup {
        get { return HasComponent(CoreComponentsLookup.Pickup); }
        set {
            // Without this guard, setting true on an entity that already has the flag would call
            // AddComponent on a filled slot.
            if (value != isPickup) {
                var index = CoreComponentsLookup.Pickup;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pickupComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
