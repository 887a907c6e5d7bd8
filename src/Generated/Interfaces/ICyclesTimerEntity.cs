/// <summary>
/// Manages an entity's cycles timer component, which is set from an integer count of cycles left.
/// </summary>
public interface ICyclesTimerEntity {

    Zalvevex.Timer.CyclesTimerComponent cyclesTimer { get; }
    bool hasCyclesTimer { get; }

    void AddCyclesTimer(int newCyclesLeft);
    void ReplaceCyclesTimer(int newCyclesLeft);
    void RemoveCyclesTimer();
}
