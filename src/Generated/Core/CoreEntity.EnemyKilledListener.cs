public partial class CoreEntity {

    /// <summary>
    /// The listener is kept in a field named listener, unlike the instance field used by the
    /// focused-listener component.
    /// </summary>
    public Zalvevex.Combat.EnemyKilledListenerComponent enemyKilledListener { get { return (Zalvevex.Combat.EnemyKilledListenerComponent)GetComponent(CoreComponentsLookup.EnemyKilledListener); } }
    public bool hasEnemyKilledListener { get { return HasComponent(CoreComponentsLookup.EnemyKilledListener); } }

    /// <summary>
    /// Attaches the IEnemyKilledListener; the entity may hold only one, and a second Add raises an
    /// Entitas error.
    /// </summary>
    public void AddEnemyKilledListener(Zalvevex.Combat.IEnemyKilledListener newListener) {
        var index = CoreComponentsLookup.EnemyKilledListener;
        var component = CreateComponent<Zalvevex.Combat.EnemyKilledListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a different listener, or attaches one if none is present.
    /// </summary>
    public void ReplaceEnemyKilledListener(Zalvevex.Combat.IEnemyKilledListener newListener) {
        var index = CoreComponentsLookup.EnemyKilledListener;
        var component = CreateComponent<Zalvevex.Combat.EnemyKilledListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveEnemyKilledListener() {
        RemoveComponent(CoreComponentsLookup.EnemyKilledListener);
    }
}
