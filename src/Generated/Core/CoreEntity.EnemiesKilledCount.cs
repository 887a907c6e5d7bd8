public partial class CoreEntity {

    /// <summary>
    /// Integer tally held in the value field; check hasEnemiesKilledCount before reading.
    /// </summary>
    public Zalvevex.Combat.EnemiesKilledCountComponent enemiesKilledCount { get { return (Zalvevex.Combat.EnemiesKilledCountComponent)GetComponent(CoreComponentsLookup.EnemiesKilledCount); } }
    public bool hasEnemiesKilledCount { get { return HasComponent(CoreComponentsLookup.EnemiesKilledCount); } }

    public void AddEnemiesKilledCount(int newValue) {
        var index = CoreComponentsLookup.EnemiesKilledCount;
        var component = CreateComponent<Zalvevex.Combat.EnemiesKilledCountComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Counting up means replacing; for example, from 7 kills, ReplaceEnemiesKilledCount(8) swaps
    /// in a new component with value 8.
    /// </summary>
    public void ReplaceEnemiesKilledCount(int newValue) {
        var index = CoreComponentsLookup.EnemiesKilledCount;
        var component = CreateComponent<Zalvevex.Combat.EnemiesKilledCountComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the tally; it must be present.
    /// </summary>
    public void RemoveEnemiesKilledCount() {
        RemoveComponent(CoreComponentsLookup.EnemiesKilledCount);
    }
}
