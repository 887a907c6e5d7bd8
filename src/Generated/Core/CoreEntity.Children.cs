public partial class CoreEntity {

    public Zalvevex.Actor.ChildrenComponent children { get { return (Zalvevex.Actor.ChildrenComponent)GetComponent(CoreComponentsLookup.Children); } }
    public bool hasChildren { get { return HasComponent(CoreComponentsLookup.Children); } }

    /// <summary>
    /// Stores the caller's list reference itself, so later changes to that list show up in the
    /// component without a Replace call.
    /// </summary>
    public void AddChildren(System.Collections.Generic.List<Entitas.IEntity> newList) {
        var index = CoreComponentsLookup.Children;
        var component = CreateComponent<Zalvevex.Actor.ChildrenComponent>(index);
        component.list = newList;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this to attach a different list; the previous component is swapped out whether or not
    /// one existed.
    /// </summary>
    public void ReplaceChildren(System.Collections.Generic.List<Entitas.IEntity> newList) {
        var index = CoreComponentsLookup.Children;
        var component = CreateComponent<Zalvevex.Actor.ChildrenComponent>(index);
        component.list = newList;
        ReplaceComponent(index, component);
    }

    public void RemoveChildren() {
        RemoveComponent(CoreComponentsLookup.Children);
    }
}
