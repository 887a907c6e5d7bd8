public partial class CoreEntity {

    /// <summary>
    /// Static fallback object for this flag; because it is shared, code that sets the flag must not
    /// give it per-entity data.
    /// </summary>
    static readonly Zalvevex.Combat.LevelViewDisabledComponent levelViewDisabledComponent = new Zalvevex.Combat.LevelViewDisabledComponent();

    public bool isLevelViewDisabled {
        get { return HasComponent(CoreComponentsLookup.LevelViewDisabled); }
        set {
            // The equality guard makes the setter idempotent: assigning the current state does
            // nothing and raises no events.
            if (value != isLevelViewDisabled) {
                var index = CoreComponentsLookup.LevelViewDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelViewDisabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
