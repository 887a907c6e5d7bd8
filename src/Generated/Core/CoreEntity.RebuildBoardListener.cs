public partial class CoreEntity {

    /// <summary>
    /// Typed read of the rebuild-board listener component. Check hasRebuildBoardListener first,
    /// because the cast does not check presence.
    /// </summary>
    public Zalvevex.Revive.RebuildBoardListenerComponent rebuildBoardListener { get { return (Zalvevex.Revive.RebuildBoardListenerComponent)GetComponent(CoreComponentsLookup.RebuildBoardListener); } }
    public bool hasRebuildBoardListener { get { return HasComponent(CoreComponentsLookup.RebuildBoardListener); } }

    /// <summary>
    /// Holds a single IRebuildBoardListener in the listener field. The value is stored unchecked,
    /// and a new listener replaces rather than joins the old one via ReplaceRebuildBoardListener.
    /// </summary>
    public void AddRebuildBoardListener(Zalvevex.Revive.IRebuildBoardListener newListener) {
        var index = CoreComponentsLookup.RebuildBoardListener;
        var component = CreateComponent<Zalvevex.Revive.RebuildBoardListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    /// <summary>
    /// Creates a new component around newListener and passes it to ReplaceComponent.
    /// </summary>
    public void ReplaceRebuildBoardListener(Zalvevex.Revive.IRebuildBoardListener newListener) {
        var index = CoreComponentsLookup.RebuildBoardListener;
        var component = CreateComponent<Zalvevex.Revive.RebuildBoardListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveRebuildBoardListener() {
        RemoveComponent(CoreComponentsLookup.RebuildBoardListener);
    }
}
