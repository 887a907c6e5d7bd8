public partial class CoreEntity {

    /// <summary>
    /// Shared fallback instance for isShooterCycleTrapProjectile, used only while the component
    /// pool is empty.
    /// </summary>
    static readonly Zalvevex.Traps.ShooterCycleTrapProjectileComponent shooterCycleTrapProjectileComponent = new Zalvevex.Traps.ShooterCycleTrapProjectileComponent();

    public bool isShooterCycleTrapProjectile {
        get { return HasComponent(CoreComponentsLookup.ShooterCycleTrapProjectile); }
        set {
            // The early return on an unchanged value keeps the setter from adding a second
            // component or removing a missing one.
            if (value != isShooterCycleTrapProjectile) {
                var index = CoreComponentsLookup.ShooterCycleTrapProjectile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterCycleTrapProjectileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
