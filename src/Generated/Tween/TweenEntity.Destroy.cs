public partial class TweenEntity {

    /// <summary>
    /// Fallback used when the component pool is empty, so every entity that finds no pooled
    /// instance shares this one object.
    /// </summary>
    static readonly Zalvevex.DestroyComponent destroyComponent = new Zalvevex.DestroyComponent();

    public bool flagDestroy {
        get { return HasComponent(TweenComponentsLookup.Destroy); }
        set {
            // Setting the flag to its current value does nothing, so the component is never added
            // twice or removed when absent.
            if (value != flagDestroy) {
                var index = TweenComponentsLookup.Destroy;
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
