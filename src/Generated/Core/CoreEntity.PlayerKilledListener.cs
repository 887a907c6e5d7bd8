public partial class CoreEntity {

    /// <summary>
    /// Typed access to the killed-listener component. There is no presence check;
    /// hasPlayerKilledListener provides one.
    /// </summary>
    public Zalvevex.Player.PlayerKilledListenerComponent playerKilledListener { get { return (Zalvevex.Player.PlayerKilledListenerComponent)GetComponent(CoreComponentsLookup.PlayerKilledListener); } }
    public bool hasPlayerKilledListener { get { return HasComponent(CoreComponentsLookup.PlayerKilledListener); } }

    /// <summary>
    /// Wraps one IPlayerKilledListener in a new component under the PlayerKilledListener slot. The
    /// argument is not checked for null. A later, different listener goes through
    /// ReplacePlayerKilledListener, since the component holds a single listener field.
    /// </summary>
    public void AddPlayerKilledListener(Zalvevex.Player.IPlayerKilledListener newListener) {
        var index = CoreComponentsLookup.PlayerKilledListener;
        var component = CreateComponent<Zalvevex.Player.PlayerKilledListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    public void ReplacePlayerKilledListener(Zalvevex.Player.IPlayerKilledListener newListener) {
        var index = CoreComponentsLookup.PlayerKilledListener;
        var component = CreateComponent<Zalvevex.Player.PlayerKilledListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerKilledListener() {
        RemoveComponent(CoreComponentsLookup.PlayerKilledListener);
    }
}
