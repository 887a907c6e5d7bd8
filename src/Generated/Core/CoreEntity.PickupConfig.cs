public partial class CoreEntity {

    /// <summary>
    /// Casts whatever sits in the PickupConfig slot to PickupConfigComponent and does no presence
    /// check of its own, so callers should test hasPickupConfig first. A component of another type
    /// in that slot would make the cast throw.
    /// </summary>
    public Zalvevex.Effect.Pickup.PickupConfigComponent pickupConfig { get { return (Zalvevex.Effect.Pickup.PickupConfigComponent)GetComponent(CoreComponentsLookup.PickupConfig); } }
    public bool hasPickupConfig { get { return HasComponent(CoreComponentsLookup.PickupConfig); } }

    public void AddPickupConfig(Zalvevex.Effect.Pickup.Pickup newConfigObject) {
        var index = CoreComponentsLookup.PickupConfig;
        // The same lookup index feeds both the creation and the add, which keeps this component
        // type bound to its slot.
        var component = CreateComponent<Zalvevex.Effect.Pickup.PickupConfigComponent>(index);
        component.configObject = newConfigObject;
        AddComponent(index, component);
    }

    public void ReplacePickupConfig(Zalvevex.Effect.Pickup.Pickup newConfigObject) {
        var index = CoreComponentsLookup.PickupConfig;
        // This builds the same component as AddPickupConfig, and the two differ only in the final
        // base call.
        var component = CreateComponent<Zalvevex.Effect.Pickup.PickupConfigComponent>(index);
        component.configObject = newConfigObject;
        ReplaceComponent(index, component);
    }

    public void RemovePickupConfig() {
        RemoveComponent(CoreComponentsLookup.PickupConfig);
    }
}
