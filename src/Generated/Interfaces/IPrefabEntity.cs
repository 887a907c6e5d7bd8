/// <summary>
/// Manages an entity's prefab component, which holds one UnityEngine.GameObject.
/// </summary>
public interface IPrefabEntity {

    Zalvevex.PrefabComponent prefab { get; }
    bool hasPrefab { get; }

    void AddPrefab(UnityEngine.GameObject newValue);
    void ReplacePrefab(UnityEngine.GameObject newValue);
    void RemovePrefab();
}
