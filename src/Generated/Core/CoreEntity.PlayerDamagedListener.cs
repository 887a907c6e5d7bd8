public partial class CoreEntity {

    /// <summary>
    /// Casts the slot content to PlayerDamagedListenerComponent. Its instance field holds the
    /// registered IPlayerDamagedListener; check hasPlayerDamagedListener before reading it.
    /// </summary>
    public Zalvevex.Effect.ExtraLifes.PlayerDamagedListenerComponent playerDamagedListener { get { return (Zalvevex.Effect.ExtraLifes.PlayerDamagedListenerComponent)GetComponent(CoreComponentsLookup.PlayerDamagedListener); } }
    public bool hasPlayerDamagedListener { get { return HasComponent(CoreComponentsLookup.PlayerDamagedListener); } }

    /// <summary>
    /// The component has one instance field, so an entity carries a single damaged listener here.
    /// Registering a different one goes through ReplacePlayerDamagedListener, which builds a new
    /// component around the new instance. newInstance is not checked for null and is stored as
    /// given.
    /// </summary>
    public void AddPlayerDamagedListener(Zalvevex.Effect.ExtraLifes.IPlayerDamagedListener newInstance) {
        var index = CoreComponentsLookup.PlayerDamagedListener;
        var component = CreateComponent<Zalvevex.Effect.ExtraLifes.PlayerDamagedListenerComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplacePlayerDamagedListener(Zalvevex.Effect.ExtraLifes.IPlayerDamagedListener newInstance) {
        var index = CoreComponentsLookup.PlayerDamagedListener;
        var component = CreateComponent<Zalvevex.Effect.ExtraLifes.PlayerDamagedListenerComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerDamagedListener() {
        RemoveComponent(CoreComponentsLookup.PlayerDamagedListener);
    }
}
