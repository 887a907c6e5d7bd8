public partial class CoreEntity {

    /// <summary>
    /// Typed view of the PickupDroppingNPC slot. It is a plain cast of GetComponent's result with
    /// no presence check, so read hasPickupDroppingNPC before relying on it.
    /// </summary>
    public Zalvevex.NPC.PickupDroppingNPCComponent pickupDroppingNPC { get { return (Zalvevex.NPC.PickupDroppingNPCComponent)GetComponent(CoreComponentsLookup.PickupDroppingNPC); } }
    public bool hasPickupDroppingNPC { get { return HasComponent(CoreComponentsLookup.PickupDroppingNPC); } }

    public void AddPickupDroppingNPC(Zalvevex.NPC.PickupDroppingNPC newConfig) {
        var index = CoreComponentsLookup.PickupDroppingNPC;
        // The config is written into the new component before AddComponent receives it, so the
        // component is complete when handed over. ReplacePickupDroppingNPC below follows the same
        // order.
        var component = CreateComponent<Zalvevex.NPC.PickupDroppingNPCComponent>(index);
        component.config = newConfig;
        AddComponent(index, component);
    }

    public void ReplacePickupDroppingNPC(Zalvevex.NPC.PickupDroppingNPC newConfig) {
        var index = CoreComponentsLookup.PickupDroppingNPC;
        var component = CreateComponent<Zalvevex.NPC.PickupDroppingNPCComponent>(index);
        component.config = newConfig;
        ReplaceComponent(index, component);
    }

    public void RemovePickupDroppingNPC() {
        RemoveComponent(CoreComponentsLookup.PickupDroppingNPC);
    }
}
