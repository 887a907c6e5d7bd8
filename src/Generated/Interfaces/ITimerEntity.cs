/// <summary>
/// Manages an entity's timer component, which is set from a float time left.
/// </summary>
public interface ITimerEntity {

    Zalvevex.Timer.TimerComponent timer { get; }
    bool hasTimer { get; }

    void AddTimer(float newTimeLeft);
    void ReplaceTimer(float newTimeLeft);
    void RemoveTimer();
}
