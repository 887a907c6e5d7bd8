public partial class CoreEntity {

    /// <summary>
    /// Shared stateless instance, used only when the component pool for this index is empty.
    /// </summary>
    static readonly Zalvevex.Combat.CleanedOnTileDestroyedComponent cleanedOnTileDestroyedComponent = new Zalvevex.Combat.CleanedOnTileDestroyedComponent();

    /// <summary>
    /// The getter reports whether the flag is present; the setter adds it from the pool or the
    /// shared instance, or removes it, and does nothing when the value already matches.
    /// </summary>
    public bool isCleanedOnTileDestroyed {
        get { return HasComponent(CoreComponentsLookup.CleanedOnTileDestroyed); }
        set {
            if (value != isCleanedOnTileDestroyed) {
                var index = CoreComponentsLookup.CleanedOnTileDestroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cleanedOnTileDestroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
