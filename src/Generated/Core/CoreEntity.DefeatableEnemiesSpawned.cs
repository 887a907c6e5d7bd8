public partial class CoreEntity {

    /// <summary>
    /// Holds an integer count in the number field.
    /// </summary>
    public Zalvevex.Combat.DefeatableEnemiesSpawnedComponent defeatableEnemiesSpawned { get { return (Zalvevex.Combat.DefeatableEnemiesSpawnedComponent)GetComponent(CoreComponentsLookup.DefeatableEnemiesSpawned); } }
    public bool hasDefeatableEnemiesSpawned { get { return HasComponent(CoreComponentsLookup.DefeatableEnemiesSpawned); } }

    /// <summary>
    /// The initial count goes in through Add, which requires the component to be absent.
    /// </summary>
    public void AddDefeatableEnemiesSpawned(int newNumber) {
        var index = CoreComponentsLookup.DefeatableEnemiesSpawned;
        var component = CreateComponent<Zalvevex.Combat.DefeatableEnemiesSpawnedComponent>(index);
        component.number = newNumber;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each new count is written by replacement; for example, moving from 4 to 5 creates a
    /// component with number 5 and swaps it in.
    /// </summary>
    public void ReplaceDefeatableEnemiesSpawned(int newNumber) {
        var index = CoreComponentsLookup.DefeatableEnemiesSpawned;
        var component = CreateComponent<Zalvevex.Combat.DefeatableEnemiesSpawnedComponent>(index);
        component.number = newNumber;
        ReplaceComponent(index, component);
    }

    public void RemoveDefeatableEnemiesSpawned() {
        RemoveComponent(CoreComponentsLookup.DefeatableEnemiesSpawned);
    }
}
