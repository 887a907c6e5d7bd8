public partial class CoreEntity {

    /// <summary>
    /// Works like the game-state version but stores a ReviveState as the target.
    /// </summary>
    public Zalvevex.Revive.DelayedReviveStateChangeComponent delayedReviveStateChange { get { return (Zalvevex.Revive.DelayedReviveStateChangeComponent)GetComponent(CoreComponentsLookup.DelayedReviveStateChange); } }
    public bool hasDelayedReviveStateChange { get { return HasComponent(CoreComponentsLookup.DelayedReviveStateChange); } }

    /// <summary>
    /// Adds a pending ReviveState target; the entity must not already have one queued.
    /// </summary>
    public void AddDelayedReviveStateChange(Zalvevex.Revive.ReviveState newTargetState) {
        var index = CoreComponentsLookup.DelayedReviveStateChange;
        var component = CreateComponent<Zalvevex.Revive.DelayedReviveStateChangeComponent>(index);
        component.targetState = newTargetState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the queued ReviveState with newTargetState, creating the component if it was
    /// missing, so later calls win over earlier ones.
    /// </summary>
    public void ReplaceDelayedReviveStateChange(Zalvevex.Revive.ReviveState newTargetState) {
        var index = CoreComponentsLookup.DelayedReviveStateChange;
        var component = CreateComponent<Zalvevex.Revive.DelayedReviveStateChangeComponent>(index);
        component.targetState = newTargetState;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas raises an error if nothing is queued.
    /// </summary>
    public void RemoveDelayedReviveStateChange() {
        RemoveComponent(CoreComponentsLookup.DelayedReviveStateChange);
    }
}
