public partial class CoreEntity {

    /// <summary>
    /// Holds a single IEnemyFocusedListener in instance, so an entity carries at most one such
    /// listener.
    /// </summary>
    public Zalvevex.Combat.EnemyFocusedListenerComponent enemyFocusedListener { get { return (Zalvevex.Combat.EnemyFocusedListenerComponent)GetComponent(CoreComponentsLookup.EnemyFocusedListener); } }
    public bool hasEnemyFocusedListener { get { return HasComponent(CoreComponentsLookup.EnemyFocusedListener); } }

    /// <summary>
    /// Registers the listener; adding one when a listener is already attached raises an Entitas
    /// error, so use Replace to swap it.
    /// </summary>
    public void AddEnemyFocusedListener(Zalvevex.Combat.IEnemyFocusedListener newInstance) {
        var index = CoreComponentsLookup.EnemyFocusedListener;
        var component = CreateComponent<Zalvevex.Combat.EnemyFocusedListenerComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceEnemyFocusedListener(Zalvevex.Combat.IEnemyFocusedListener newInstance) {
        var index = CoreComponentsLookup.EnemyFocusedListener;
        var component = CreateComponent<Zalvevex.Combat.EnemyFocusedListenerComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the listener; one must be attached.
    /// </summary>
    public void RemoveEnemyFocusedListener() {
        RemoveComponent(CoreComponentsLookup.EnemyFocusedListener);
    }
}
