public partial class CoreEntity {

    /// <summary>
    /// Single shared fallback. While the pool is empty, every entity that sets isRoundPaused to
    /// true receives this same object.
    /// </summary>
    static readonly Zalvevex.Round.RoundPausedComponent roundPausedComponent = new Zalvevex.Round.RoundPausedComponent();

    public bool isRoundPaused {
        get { return HasComponent(CoreComponentsLookup.RoundPaused); }
        set {
            // Equal values return early, so pausing twice or unpausing an unpaused entity does
            // nothing.
            if (value != isRoundPaused) {
                var index = CoreComponentsLookup.RoundPaused;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : roundPausedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
