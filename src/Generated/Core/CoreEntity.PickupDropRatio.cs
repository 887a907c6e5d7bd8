public partial class CoreEntity {

    /// <summary>
    /// Reads the int holder from the PickupDropRatio slot by cast. It does not test presence;
    /// hasPickupDropRatio does that.
    /// </summary>
    public Zalvevex.NPC.PickupDropRatioComponent pickupDropRatio { get { return (Zalvevex.NPC.PickupDropRatioComponent)GetComponent(CoreComponentsLookup.PickupDropRatio); } }
    public bool hasPickupDropRatio { get { return HasComponent(CoreComponentsLookup.PickupDropRatio); } }

    public void AddPickupDropRatio(int newValue) {
        var index = CoreComponentsLookup.PickupDropRatio;
        var component = CreateComponent<Zalvevex.NPC.PickupDropRatioComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds the same component as AddPickupDropRatio and ends with ReplaceComponent instead. For
    /// example, ReplacePickupDropRatio(3) leaves a fresh component whose value is 3.
    /// </summary>
    public void ReplacePickupDropRatio(int newValue) {
        var index = CoreComponentsLookup.PickupDropRatio;
        var component = CreateComponent<Zalvevex.NPC.PickupDropRatioComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePickupDropRatio() {
        RemoveComponent(CoreComponentsLookup.PickupDropRatio);
    }
}
