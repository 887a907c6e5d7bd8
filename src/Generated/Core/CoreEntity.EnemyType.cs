public partial class CoreEntity {

    /// <summary>
    /// Casts whatever sits in the EnemyType slot and does not test presence itself, so read
    /// hasEnemyType first when the entity may lack it.
    /// </summary>
    public Zalvevex.Combat.EnemyTypeComponent enemyType { get { return (Zalvevex.Combat.EnemyTypeComponent)GetComponent(CoreComponentsLookup.EnemyType); } }
    public bool hasEnemyType { get { return HasComponent(CoreComponentsLookup.EnemyType); } }

    public void AddEnemyType(Zalvevex.Combat.Enemy newValue) {
        var index = CoreComponentsLookup.EnemyType;
        var component = CreateComponent<Zalvevex.Combat.EnemyTypeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Unlike AddEnemyType, this goes through ReplaceComponent, so it works whether or not the
    /// entity already holds an enemy type.
    /// </summary>
    public void ReplaceEnemyType(Zalvevex.Combat.Enemy newValue) {
        var index = CoreComponentsLookup.EnemyType;
        var component = CreateComponent<Zalvevex.Combat.EnemyTypeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEnemyType() {
        RemoveComponent(CoreComponentsLookup.EnemyType);
    }
}
