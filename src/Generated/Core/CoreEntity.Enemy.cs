public partial class CoreEntity {

    /// <summary>
    /// Marker with no data, so a single static instance is enough when the pool is empty.
    /// </summary>
    static readonly Zalvevex.Combat.EnemyComponent enemyComponent = new Zalvevex.Combat.EnemyComponent();

    /// <summary>
    /// Setting true tags the entity as an enemy and false untags it; repeating the current value
    /// does nothing.
    /// </summary>
    public bool isEnemy {
        get { return HasComponent(CoreComponentsLookup.Enemy); }
        set {
            if (value != isEnemy) {
                var index = CoreComponentsLookup.Enemy;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : enemyComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
