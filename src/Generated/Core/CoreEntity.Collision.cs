public partial class CoreEntity {

    /// <summary>
    /// Holds the two actors involved in a collision; check hasCollision before reading.
    /// </summary>
    public Zalvevex.Board.CollisionComponent collision { get { return (Zalvevex.Board.CollisionComponent)GetComponent(CoreComponentsLookup.Collision); } }
    public bool hasCollision { get { return HasComponent(CoreComponentsLookup.Collision); } }

    /// <summary>
    /// Both actors are stored as given; the entity must not already have a Collision, or Entitas
    /// raises an error, so call ReplaceCollision to overwrite.
    /// </summary>
    public void AddCollision(Zalvevex.IActor newCollidedObject, Zalvevex.IActor newTarget) {
        var index = CoreComponentsLookup.Collision;
        var component = CreateComponent<Zalvevex.Board.CollisionComponent>(index);
        component.collidedObject = newCollidedObject;
        component.target = newTarget;
        AddComponent(index, component);
    }

    public void ReplaceCollision(Zalvevex.IActor newCollidedObject, Zalvevex.IActor newTarget) {
        var index = CoreComponentsLookup.Collision;
        var component = CreateComponent<Zalvevex.Board.CollisionComponent>(index);
        component.collidedObject = newCollidedObject;
        component.target = newTarget;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing requires the component to be present on the entity.
    /// </summary>
    public void RemoveCollision() {
        RemoveComponent(CoreComponentsLookup.Collision);
    }
}
