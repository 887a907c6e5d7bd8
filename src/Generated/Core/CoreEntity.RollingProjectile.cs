public partial class CoreEntity {

    /// <summary>
    /// Fallback shared by all entities that set isRollingProjectile while the pool is empty.
    /// </summary>
    static readonly Zalvevex.Traps.RollingProjectileComponent rollingProjectileComponent = new Zalvevex.Traps.RollingProjectileComponent();

    public bool isRollingProjectile {
        get { return HasComponent(CoreComponentsLookup.RollingProjectile); }
        set {
            if (value != isRollingProjectile) {
                var index = CoreComponentsLookup.RollingProjectile;
                if (value) {
                    // A pooled instance is preferred. Pop takes it out of the pool, and the static
                    // instance is used only when Count is 0.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rollingProjectileComponent;

                    AddComponent(index, component);
                } else {
                    // Reached only when the flag was true, so a component is present to remove.
                    RemoveComponent(index);
                }
            }
        }
    }
}
