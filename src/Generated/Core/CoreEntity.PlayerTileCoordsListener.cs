public partial class CoreEntity {

    /// <summary>
    /// Typed read of the tile-coords listener component. Test hasPlayerTileCoordsListener first,
    /// because the cast does not check presence.
    /// </summary>
    public Zalvevex.Player.PlayerTileCoordsListenerComponent playerTileCoordsListener { get { return (Zalvevex.Player.PlayerTileCoordsListenerComponent)GetComponent(CoreComponentsLookup.PlayerTileCoordsListener); } }
    public bool hasPlayerTileCoordsListener { get { return HasComponent(CoreComponentsLookup.PlayerTileCoordsListener); } }

    /// <summary>
    /// Stores the listener, unchecked for null, in the component's listner field. The interface
    /// lives in Zalvevex and the component in Zalvevex.Player.
    /// </summary>
    public void AddPlayerTileCoordsListener(Zalvevex.IPlayerTileCoordsListener newListner) {
        var index = CoreComponentsLookup.PlayerTileCoordsListener;
        var component = CreateComponent<Zalvevex.Player.PlayerTileCoordsListenerComponent>(index);
        component.listner = newListner;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component exactly as the Add method does, and only the final call differs.
    /// </summary>
    public void ReplacePlayerTileCoordsListener(Zalvevex.IPlayerTileCoordsListener newListner) {
        var index = CoreComponentsLookup.PlayerTileCoordsListener;
        var component = CreateComponent<Zalvevex.Player.PlayerTileCoordsListenerComponent>(index);
        component.listner = newListner;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerTileCoordsListener() {
        RemoveComponent(CoreComponentsLookup.PlayerTileCoordsListener);
    }
}
