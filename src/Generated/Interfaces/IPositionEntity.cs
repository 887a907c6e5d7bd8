/// <summary>
/// Manages an entity's position component, which holds a single UnityEngine.Vector3.
/// </summary>
public interface IPositionEntity {

    Zalvevex.PositionComponent position { get; }
    bool hasPosition { get; }

    void AddPosition(UnityEngine.Vector3 newValue);
    void ReplacePosition(UnityEngine.Vector3 newValue);
    void RemovePosition();
}
