public partial class CoreEntity {

    /// <summary>
    /// The level is held as a Zalvevex.Common.SecureInt in value, not as a plain int.
    /// </summary>
    public Zalvevex.Combat.LevelComponent level { get { return (Zalvevex.Combat.LevelComponent)GetComponent(CoreComponentsLookup.Level); } }
    public bool hasLevel { get { return HasComponent(CoreComponentsLookup.Level); } }

    /// <summary>
    /// Passes the SecureInt straight into the component; this method does no conversion or range
    /// check on it.
    /// </summary>
    public void AddLevel(Zalvevex.Common.SecureInt newValue) {
        var index = CoreComponentsLookup.Level;
        var component = CreateComponent<Zalvevex.Combat.LevelComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Level changes should go through here so the ReplaceComponent event fires with the new
    /// SecureInt.
    /// </summary>
    public void ReplaceLevel(Zalvevex.Common.SecureInt newValue) {
        var index = CoreComponentsLookup.Level;
        var component = CreateComponent<Zalvevex.Combat.LevelComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevel() {
        RemoveComponent(CoreComponentsLookup.Level);
    }
}
