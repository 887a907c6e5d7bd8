public partial class CoreEntity {

    /// <summary>
    /// Allocated once with the class and never changed here, so every entity flagged while the pool
    /// is empty holds this same object.
    /// </summary>
    static readonly Zalvevex.Effect.Invincibility.InvincibilityActiveComponent invincibilityActiveComponent = new Zalvevex.Effect.Invincibility.InvincibilityActiveComponent();

    public bool isInvincibilityActive {
        get { return HasComponent(CoreComponentsLookup.InvincibilityActive); }
        set {
            // Example: with the flag already false, setting false leaves the entity untouched
            // instead of calling RemoveComponent on an empty slot.
            if (value != isInvincibilityActive) {
                var index = CoreComponentsLookup.InvincibilityActive;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : invincibilityActiveComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
