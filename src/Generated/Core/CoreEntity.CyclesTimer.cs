public partial class CoreEntity {

    /// <summary>
    /// Holds cyclesLeft, the remaining cycle count for this timer.
    /// </summary>
    public Zalvevex.Timer.CyclesTimerComponent cyclesTimer { get { return (Zalvevex.Timer.CyclesTimerComponent)GetComponent(CoreComponentsLookup.CyclesTimer); } }
    public bool hasCyclesTimer { get { return HasComponent(CoreComponentsLookup.CyclesTimer); } }

    /// <summary>
    /// Starts the timer with newCyclesLeft; the entity must not already carry a CyclesTimer.
    /// </summary>
    public void AddCyclesTimer(int newCyclesLeft) {
        var index = CoreComponentsLookup.CyclesTimer;
        var component = CreateComponent<Zalvevex.Timer.CyclesTimerComponent>(index);
        component.cyclesLeft = newCyclesLeft;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each new count is written through a fresh component; for example, going from 3 to 2 cycles
    /// replaces the component rather than changing cyclesLeft in place.
    /// </summary>
    public void ReplaceCyclesTimer(int newCyclesLeft) {
        var index = CoreComponentsLookup.CyclesTimer;
        var component = CreateComponent<Zalvevex.Timer.CyclesTimerComponent>(index);
        component.cyclesLeft = newCyclesLeft;
        ReplaceComponent(index, component);
    }

    public void RemoveCyclesTimer() {
        RemoveComponent(CoreComponentsLookup.CyclesTimer);
    }
}
