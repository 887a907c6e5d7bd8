public partial class CoreEntity {

    /// <summary>
    /// The flag component has no fields, so one shared instance can stand in when the pool is
    /// empty.
    /// </summary>
    static readonly Zalvevex.Sound.BiomeSoundTimerComponent biomeSoundTimerComponent = new Zalvevex.Sound.BiomeSoundTimerComponent();

    public bool isBiomeSoundTimer {
        get { return HasComponent(CoreComponentsLookup.BiomeSoundTimer); }
        set {
            // Skipping equal values keeps Add from running on a flag that is present, or Remove on
            // one that is absent.
            if (value != isBiomeSoundTimer) {
                var index = CoreComponentsLookup.BiomeSoundTimer;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : biomeSoundTimerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
