public partial class CoreEntity {

    /// <summary>
    /// Casts the Projectile slot to ProjectileComponent, whose config field holds the Projectile
    /// passed in. There is no presence check.
    /// </summary>
    public Zalvevex.Traps.ProjectileComponent projectile { get { return (Zalvevex.Traps.ProjectileComponent)GetComponent(CoreComponentsLookup.Projectile); } }
    public bool hasProjectile { get { return HasComponent(CoreComponentsLookup.Projectile); } }

    /// <summary>
    /// The config is set before AddComponent, so the component is complete when added. newConfig is
    /// not checked for null.
    /// </summary>
    public void AddProjectile(Zalvevex.Traps.Projectile newConfig) {
        var index = CoreComponentsLookup.Projectile;
        var component = CreateComponent<Zalvevex.Traps.ProjectileComponent>(index);
        component.config = newConfig;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same steps as AddProjectile, ending in ReplaceComponent.
    /// </summary>
    public void ReplaceProjectile(Zalvevex.Traps.Projectile newConfig) {
        var index = CoreComponentsLookup.Projectile;
        var component = CreateComponent<Zalvevex.Traps.ProjectileComponent>(index);
        component.config = newConfig;
        ReplaceComponent(index, component);
    }

    public void RemoveProjectile() {
        RemoveComponent(CoreComponentsLookup.Projectile);
    }
}
