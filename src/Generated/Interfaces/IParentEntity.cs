/// <summary>
/// Manages an entity's parent component, which pairs another entity with a ParentDestroyedStrategy
/// supplied on each add or replace.
/// </summary>
public interface IParentEntity {

    Zalvevex.Actor.ParentComponent parent { get; }
    bool hasParent { get; }

    void AddParent(Entitas.IEntity newEntity, Zalvevex.Actor.ParentDestroyedStrategy newParentDestroyedStrategy);
    void ReplaceParent(Entitas.IEntity newEntity, Zalvevex.Actor.ParentDestroyedStrategy newParentDestroyedStrategy);
    void RemoveParent();
}
