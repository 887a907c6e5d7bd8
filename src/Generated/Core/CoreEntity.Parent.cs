public partial class CoreEntity {

    /// <summary>
    /// Stores the parent as an Entitas.IEntity plus a ParentDestroyedStrategy; the strategy is only
    /// stored here, and acting on it is left to other code.
    /// </summary>
    public Zalvevex.Actor.ParentComponent parent { get { return (Zalvevex.Actor.ParentComponent)GetComponent(CoreComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(CoreComponentsLookup.Parent); } }

    /// <summary>
    /// Both fields are written on every Add and Replace, so a pooled component never keeps a
    /// strategy from its previous use.
    /// </summary>
    public void AddParent(Entitas.IEntity newEntity, Zalvevex.Actor.ParentDestroyedStrategy newParentDestroyedStrategy) {
        var index = CoreComponentsLookup.Parent;
        var component = CreateComponent<Zalvevex.Actor.ParentComponent>(index);
        component.entity = newEntity;
        component.parentDestroyedStrategy = newParentDestroyedStrategy;
        AddComponent(index, component);
    }

    public void ReplaceParent(Entitas.IEntity newEntity, Zalvevex.Actor.ParentDestroyedStrategy newParentDestroyedStrategy) {
        var index = CoreComponentsLookup.Parent;
        var component = CreateComponent<Zalvevex.Actor.ParentComponent>(index);
        component.entity = newEntity;
        component.parentDestroyedStrategy = newParentDestroyedStrategy;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the link only; this call does not change the parent entity.
    /// </summary>
    public void RemoveParent() {
        RemoveComponent(CoreComponentsLookup.Parent);
    }
}
