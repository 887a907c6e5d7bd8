public partial class CoreEntity {

    /// <summary>
    /// Returns the ActorComponent that wraps the IActor instance; it is only meaningful when
    /// hasActor is true.
    /// </summary>
    public Zalvevex.ActorComponent actor { get { return (Zalvevex.ActorComponent)GetComponent(CoreComponentsLookup.Actor); } }
    public bool hasActor { get { return HasComponent(CoreComponentsLookup.Actor); } }

    public void AddActor(Zalvevex.IActor newInstance) {
        var index = CoreComponentsLookup.Actor;
        var component = CreateComponent<Zalvevex.ActorComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component rather than editing the current one, and works whether or not an
    /// actor is already attached.
    /// </summary>
    public void ReplaceActor(Zalvevex.IActor newInstance) {
        var index = CoreComponentsLookup.Actor;
        var component = CreateComponent<Zalvevex.ActorComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveActor() {
        RemoveComponent(CoreComponentsLookup.Actor);
    }
}
