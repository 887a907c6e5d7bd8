public partial class CoreEntity {

    /// <summary>
    /// Typed read of the prefab component, with no presence check; use hasPrefab for that.
    /// </summary>
    public Zalvevex.PrefabComponent prefab { get { return (Zalvevex.PrefabComponent)GetComponent(CoreComponentsLookup.Prefab); } }
    public bool hasPrefab { get { return HasComponent(CoreComponentsLookup.Prefab); } }

    /// <summary>
    /// The GameObject reference is stored in the new component. No instance of it is created here,
    /// and null is not rejected.
    /// </summary>
    public void AddPrefab(UnityEngine.GameObject newValue) {
        var index = CoreComponentsLookup.Prefab;
        var component = CreateComponent<Zalvevex.PrefabComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePrefab(UnityEngine.GameObject newValue) {
        var index = CoreComponentsLookup.Prefab;
        var component = CreateComponent<Zalvevex.PrefabComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePrefab() {
        RemoveComponent(CoreComponentsLookup.Prefab);
    }
}
