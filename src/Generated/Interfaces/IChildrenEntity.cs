/// <summary>
/// Reads, tests, adds, replaces or removes an entity's children component, which is built from a
/// list of entities.
/// </summary>
public interface IChildrenEntity {

    Zalvevex.Actor.ChildrenComponent children { get; }
    bool hasChildren { get; }

    void AddChildren(System.Collections.Generic.List<Entitas.IEntity> newList);
    void ReplaceChildren(System.Collections.Generic.List<Entitas.IEntity> newList);
    void RemoveChildren();
}
