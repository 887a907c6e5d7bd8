public partial class CoreEntity {

    /// <summary>
    /// Casts whatever sits in the Timer slot to TimerComponent without checking that the component
    /// is present, so callers test hasTimer first.
    /// </summary>
    public Zalvevex.Timer.TimerComponent timer { get { return (Zalvevex.Timer.TimerComponent)GetComponent(CoreComponentsLookup.Timer); } }
    public bool hasTimer { get { return HasComponent(CoreComponentsLookup.Timer); } }

    /// <summary>
    /// CreateComponent may hand back a recycled instance, which is why timeLeft is written before
    /// AddComponent attaches it; use ReplaceTimer when the entity may already hold a timer.
    /// </summary>
    public void AddTimer(float newTimeLeft) {
        var index = CoreComponentsLookup.Timer;
        var component = CreateComponent<Zalvevex.Timer.TimerComponent>(index);
        component.timeLeft = newTimeLeft;
        AddComponent(index, component);
    }

    public void ReplaceTimer(float newTimeLeft) {
        var index = CoreComponentsLookup.Timer;
        var component = CreateComponent<Zalvevex.Timer.TimerComponent>(index);
        component.timeLeft = newTimeLeft;
        ReplaceComponent(index, component);
    }

    public void RemoveTimer() {
        RemoveComponent(CoreComponentsLookup.Timer);
    }
}
