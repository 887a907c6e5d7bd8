/// <summary>
/// Lets code read, test, add, replace or remove an entity's actor component.
/// </summary>
public interface IActorEntity {

    Zalvevex.ActorComponent actor { get; }
    bool hasActor { get; }

    void AddActor(Zalvevex.IActor newInstance);
    void ReplaceActor(Zalvevex.IActor newInstance);
    void RemoveActor();
}
