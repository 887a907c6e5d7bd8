public partial class CoreEntity {

    static readonly Zalvevex.Effect.Immortality.ImmortalityActiveComponent immortalityActiveComponent = new Zalvevex.Effect.Immortality.ImmortalityActiveComponent();

    /// <summary>
    /// A presence flag: true means the component exists on the entity, and the setter adds or
    /// removes it rather than storing a bool.
    /// </summary>
    public bool isImmortalityActive {
        get { return HasComponent(CoreComponentsLookup.ImmortalityActive); }
        set {
            if (value != isImmortalityActive) {
                var index = CoreComponentsLookup.ImmortalityActive;
                if (value) {
                    // Prefers a recycled instance from this index's pool and falls back to the
                    // static one, so a set needs no new allocation.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : immortalityActiveComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
