public partial class CoreEntity {

    /// <summary>
    /// Fallback instance for the setter below, used only when GetComponentPool has nothing to pop
    /// for this index.
    /// </summary>
    static readonly Zalvevex.Experience.KillExperienceGainedComponent killExperienceGainedComponent = new Zalvevex.Experience.KillExperienceGainedComponent();

    /// <summary>
    /// Reads and writes as a bool, but the truth lives in whether the KillExperienceGained
    /// component is present; there is no separate bool field.
    /// </summary>
    public bool isKillExperienceGained {
        get { return HasComponent(CoreComponentsLookup.KillExperienceGained); }
        set {
            if (value != isKillExperienceGained) {
                var index = CoreComponentsLookup.KillExperienceGained;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : killExperienceGainedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
