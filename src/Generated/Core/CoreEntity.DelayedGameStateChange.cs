public partial class CoreEntity {

    /// <summary>
    /// Holds the GameState to switch to later; read it only after hasDelayedGameStateChange returns
    /// true.
    /// </summary>
    public Zalvevex.DelayedGameStateChangeComponent delayedGameStateChange { get { return (Zalvevex.DelayedGameStateChangeComponent)GetComponent(CoreComponentsLookup.DelayedGameStateChange); } }
    public bool hasDelayedGameStateChange { get { return HasComponent(CoreComponentsLookup.DelayedGameStateChange); } }

    /// <summary>
    /// Records newTargetState on an entity that has no pending change yet; a second Add would raise
    /// an Entitas error.
    /// </summary>
    public void AddDelayedGameStateChange(Zalvevex.GameState newTargetState) {
        var index = CoreComponentsLookup.DelayedGameStateChange;
        var component = CreateComponent<Zalvevex.DelayedGameStateChangeComponent>(index);
        component.targetState = newTargetState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites any pending target state, or adds one if none is pending.
    /// </summary>
    public void ReplaceDelayedGameStateChange(Zalvevex.GameState newTargetState) {
        var index = CoreComponentsLookup.DelayedGameStateChange;
        var component = CreateComponent<Zalvevex.DelayedGameStateChangeComponent>(index);
        component.targetState = newTargetState;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal needs a pending change to exist.
    /// </summary>
    public void RemoveDelayedGameStateChange() {
        RemoveComponent(CoreComponentsLookup.DelayedGameStateChange);
    }
}
