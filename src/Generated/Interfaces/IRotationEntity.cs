/// <summary>
/// Manages an entity's rotation component, which is set from a forward-direction Vector3.
/// </summary>
public interface IRotationEntity {

    Zalvevex.Actor.RotationComponent rotation { get; }
    bool hasRotation { get; }

    void AddRotation(UnityEngine.Vector3 newForward);
    void ReplaceRotation(UnityEngine.Vector3 newForward);
    void RemoveRotation();
}
