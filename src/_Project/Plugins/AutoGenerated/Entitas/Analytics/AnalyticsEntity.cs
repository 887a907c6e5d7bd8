public sealed partial class AnalyticsEntity : Entitas.Entity, IDestroyEntity {

    /// <summary>
    /// Sets or clears the Destroy marker. Setting it to true adds a pooled instance, or the shared
    /// destroyComponent when the pool is empty.
    /// </summary>
    public bool flagDestroy {
        get { return HasComponent(AnalyticsComponentsLookup.Destroy); }
        set {
            // Skips no-op changes, so repeated sets never reach the add or remove errors in
            // Entitas.
            if (value != flagDestroy) {
                var index = AnalyticsComponentsLookup.Destroy;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
