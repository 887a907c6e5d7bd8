/// <summary>
/// Exposes the trap marker as a boolean that can be read or set.
/// </summary>
public interface ITrapEntity {

    bool isTrap { get; set; }
}
