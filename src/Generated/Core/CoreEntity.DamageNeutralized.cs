public partial class CoreEntity {

    /// <summary>
    /// Shared fallback instance for when no pooled component is available; it carries no data.
    /// </summary>
    static readonly Zalvevex.Combat.DamageNeutralizedComponent damageNeutralizedComponent = new Zalvevex.Combat.DamageNeutralizedComponent();

    public bool isDamageNeutralized {
        get { return HasComponent(CoreComponentsLookup.DamageNeutralized); }
        set {
            // Comparing first keeps Add and Remove from running when the flag is already in the
            // requested state.
            if (value != isDamageNeutralized) {
                var index = CoreComponentsLookup.DamageNeutralized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : damageNeutralizedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
