/// <summary>
/// Manages an entity's trap id component, which holds a single integer value.
/// </summary>
public interface ITrapIdEntity {

    Zalvevex.Traps.TrapIdComponent trapId { get; }
    bool hasTrapId { get; }

    void AddTrapId(int newValue);
    void ReplaceTrapId(int newValue);
    void RemoveTrapId();
}
