public partial class CoreEntity {

    /// <summary>
    /// Typed access to the listener slot. The component keeps its listener in a field spelled
    /// listner, matching the parameter names below.
    /// </summary>
    public Zalvevex.Player.PlayerMovementDestinationListenerComponent playerMovementDestinationListener { get { return (Zalvevex.Player.PlayerMovementDestinationListenerComponent)GetComponent(CoreComponentsLookup.PlayerMovementDestinationListener); } }
    public bool hasPlayerMovementDestinationListener { get { return HasComponent(CoreComponentsLookup.PlayerMovementDestinationListener); } }

    /// <summary>
    /// The interface type comes from the Zalvevex namespace, while the component type comes from
    /// Zalvevex.Player. The listener is stored without a null check before AddComponent.
    /// </summary>
    public void AddPlayerMovementDestinationListener(Zalvevex.IPlayerMovementDestinationListener newListner) {
        var index = CoreComponentsLookup.PlayerMovementDestinationListener;
        var component = CreateComponent<Zalvevex.Player.PlayerMovementDestinationListenerComponent>(index);
        component.listner = newListner;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same build as the Add method, ending in ReplaceComponent instead. A new component object is
    /// created rather than the present one being edited.
    /// </summary>
    public void ReplacePlayerMovementDestinationListener(Zalvevex.IPlayerMovementDestinationListener newListner) {
        var index = CoreComponentsLookup.PlayerMovementDestinationListener;
        var component = CreateComponent<Zalvevex.Player.PlayerMovementDestinationListenerComponent>(index);
        component.listner = newListner;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerMovementDestinationListener() {
        RemoveComponent(CoreComponentsLookup.PlayerMovementDestinationListener);
    }
}
