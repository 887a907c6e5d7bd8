public partial class CoreEntity {

    /// <summary>
    /// Reads the position component by cast. Its value is a UnityEngine.Vector3 struct, so changing
    /// a local copy taken from it leaves the entity unchanged. Use ReplacePosition to change it.
    /// </summary>
    public Zalvevex.PositionComponent position { get { return (Zalvevex.PositionComponent)GetComponent(CoreComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(CoreComponentsLookup.Position); } }

    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.Position;
        var component = CreateComponent<Zalvevex.PositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplacePosition(new Vector3(1, 0, 2)) writes (1, 0, 2) into a fresh component
    /// before calling ReplaceComponent.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = CoreComponentsLookup.Position;
        var component = CreateComponent<Zalvevex.PositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(CoreComponentsLookup.Position);
    }
}
