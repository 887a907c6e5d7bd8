public partial class CoreEntity {

    /// <summary>
    /// Casts the slot to PlayerSpeedModifierListenerComponent, whose listener sits in the listner
    /// field. There is no presence check here.
    /// </summary>
    public Zalvevex.Player.PlayerSpeedModifierListenerComponent playerSpeedModifierListener { get { return (Zalvevex.Player.PlayerSpeedModifierListenerComponent)GetComponent(CoreComponentsLookup.PlayerSpeedModifierListener); } }
    public bool hasPlayerSpeedModifierListener { get { return HasComponent(CoreComponentsLookup.PlayerSpeedModifierListener); } }

    /// <summary>
    /// One listener per entity, held in listner. The interface is in Zalvevex and the component
    /// type is in Zalvevex.Player.
    /// </summary>
    public void AddPlayerSpeedModifierListener(Zalvevex.IPlayerSpeedModifierListener newListner) {
        var index = CoreComponentsLookup.PlayerSpeedModifierListener;
        var component = CreateComponent<Zalvevex.Player.PlayerSpeedModifierListenerComponent>(index);
        component.listner = newListner;
        AddComponent(index, component);
    }

    /// <summary>
    /// Creates a new component rather than writing into the one already present, then hands it to
    /// ReplaceComponent. The existing component object is not written to by this method.
    /// </summary>
    public void ReplacePlayerSpeedModifierListener(Zalvevex.IPlayerSpeedModifierListener newListner) {
        var index = CoreComponentsLookup.PlayerSpeedModifierListener;
        var component = CreateComponent<Zalvevex.Player.PlayerSpeedModifierListenerComponent>(index);
        component.listner = newListner;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSpeedModifierListener() {
        RemoveComponent(CoreComponentsLookup.PlayerSpeedModifierListener);
    }
}
