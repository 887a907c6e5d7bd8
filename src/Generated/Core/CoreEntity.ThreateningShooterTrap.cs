public partial class CoreEntity {

    /// <summary>
    /// Typed read of this slot. Its value is a TilesEntity, an entity type other than CoreEntity,
    /// held on a CoreEntity component.
    /// </summary>
    public Zalvevex.Traps.ThreateningShooterTrapComponent threateningShooterTrap { get { return (Zalvevex.Traps.ThreateningShooterTrapComponent)GetComponent(CoreComponentsLookup.ThreateningShooterTrap); } }
    public bool hasThreateningShooterTrap { get { return HasComponent(CoreComponentsLookup.ThreateningShooterTrap); } }

    /// <summary>
    /// The TilesEntity reference is stored as given, without a null check. This method does not
    /// link or register anything with that entity.
    /// </summary>
    public void AddThreateningShooterTrap(TilesEntity newValue) {
        var index = CoreComponentsLookup.ThreateningShooterTrap;
        var component = CreateComponent<Zalvevex.Traps.ThreateningShooterTrapComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same steps as the Add method, finished with ReplaceComponent.
    /// </summary>
    public void ReplaceThreateningShooterTrap(TilesEntity newValue) {
        var index = CoreComponentsLookup.ThreateningShooterTrap;
        var component = CreateComponent<Zalvevex.Traps.ThreateningShooterTrapComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveThreateningShooterTrap() {
        RemoveComponent(CoreComponentsLookup.ThreateningShooterTrap);
    }
}
