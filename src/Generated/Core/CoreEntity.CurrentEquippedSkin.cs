public partial class CoreEntity {

    /// <summary>
    /// Returns the component that holds the equipped PlayerSkin; it is valid only while
    /// hasCurrentEquippedSkin is true.
    /// </summary>
    public Zalvevex.Inventory.Skins.CurrentEquippedSkinComponent currentEquippedSkin { get { return (Zalvevex.Inventory.Skins.CurrentEquippedSkinComponent)GetComponent(CoreComponentsLookup.CurrentEquippedSkin); } }
    public bool hasCurrentEquippedSkin { get { return HasComponent(CoreComponentsLookup.CurrentEquippedSkin); } }

    /// <summary>
    /// First-time assignment of the equipped skin; the entity must lack this component beforehand.
    /// </summary>
    public void AddCurrentEquippedSkin(Zalvevex.PlayerSkin newValue) {
        var index = CoreComponentsLookup.CurrentEquippedSkin;
        var component = CreateComponent<Zalvevex.Inventory.Skins.CurrentEquippedSkinComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this for every later skin change, since it adds or overwrites with a newly created
    /// component that holds newValue.
    /// </summary>
    public void ReplaceCurrentEquippedSkin(Zalvevex.PlayerSkin newValue) {
        var index = CoreComponentsLookup.CurrentEquippedSkin;
        var component = CreateComponent<Zalvevex.Inventory.Skins.CurrentEquippedSkinComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentEquippedSkin() {
        RemoveComponent(CoreComponentsLookup.CurrentEquippedSkin);
    }
}
