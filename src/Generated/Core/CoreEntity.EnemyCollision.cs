public partial class CoreEntity {

    /// <summary>
    /// Holds the enemy actor and the other actor it collided with.
    /// </summary>
    public Zalvevex.Combat.EnemyCollisionComponent enemyCollision { get { return (Zalvevex.Combat.EnemyCollisionComponent)GetComponent(CoreComponentsLookup.EnemyCollision); } }
    public bool hasEnemyCollision { get { return HasComponent(CoreComponentsLookup.EnemyCollision); } }

    /// <summary>
    /// Order matters: the first argument becomes enemyActor and the second otherActor; the entity
    /// must not already hold this component.
    /// </summary>
    public void AddEnemyCollision(Zalvevex.IActor newEnemyActor, Zalvevex.IActor newOtherActor) {
        var index = CoreComponentsLookup.EnemyCollision;
        var component = CreateComponent<Zalvevex.Combat.EnemyCollisionComponent>(index);
        component.enemyActor = newEnemyActor;
        component.otherActor = newOtherActor;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites both actors at once with a new component, and adds it if absent.
    /// </summary>
    public void ReplaceEnemyCollision(Zalvevex.IActor newEnemyActor, Zalvevex.IActor newOtherActor) {
        var index = CoreComponentsLookup.EnemyCollision;
        var component = CreateComponent<Zalvevex.Combat.EnemyCollisionComponent>(index);
        component.enemyActor = newEnemyActor;
        component.otherActor = newOtherActor;
        ReplaceComponent(index, component);
    }

    public void RemoveEnemyCollision() {
        RemoveComponent(CoreComponentsLookup.EnemyCollision);
    }
}
