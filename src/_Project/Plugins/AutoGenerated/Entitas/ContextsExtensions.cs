/*
 * Adds typed lookups on the contexts for the indices that Contexts.InitializeEntityIndices
 * registers. Each method fetches its index by name, casts it to the matching primary or plain
 * index type, and asks it for the entity or entities keyed by the given value.
 */
using System.Collections.Generic;

public static class ContextsExtensions {

    /// <summary>
    /// Returns one entity, and in Entitas a result of null means no entity holds that key.
    /// </summary>
    public static TilesEntity GetEntityWithActor(this TilesContext context, Zalvevex.IActor instance) {
        return ((Entitas.PrimaryEntityIndex<TilesEntity, Zalvevex.IActor>)context.GetEntityIndex("Actor")).GetEntity(instance);
    }

    public static CoreEntity GetEntityWithActor(this CoreContext context, Zalvevex.IActor instance) {
        return ((Entitas.PrimaryEntityIndex<CoreEntity, Zalvevex.IActor>)context.GetEntityIndex("Actor")).GetEntity(instance);
    }

    public static MetaEntity GetEntityWithGameStateListener(this MetaContext context, Zalvevex.IGameStateListener listener) {
        return ((Entitas.PrimaryEntityIndex<MetaEntity, Zalvevex.IGameStateListener>)context.GetEntityIndex("GameStateListener")).GetEntity(listener);
    }

    /// <summary>
    /// Keyed by the level entity, it returns the entity whose LevelView component points to that
    /// level entity.
    /// </summary>
    public static CoreEntity GetEntityWithLevelView(this CoreContext context, CoreEntity levelEntity) {
        return ((Entitas.PrimaryEntityIndex<CoreEntity, CoreEntity>)context.GetEntityIndex("LevelView")).GetEntity(levelEntity);
    }

    /// <summary>
    /// Returns the set of meta entities whose PermanentItem component holds this value.
    /// </summary>
    public static System.Collections.Generic.HashSet<MetaEntity> GetEntitiesWithPermanentItem(this MetaContext context, Zalvevex.Inventory.PermanentItems.PermanentItem value) {
        return ((Entitas.EntityIndex<MetaEntity, Zalvevex.Inventory.PermanentItems.PermanentItem>)context.GetEntityIndex("PermanentItem")).GetEntities(value);
    }

    public static System.Collections.Generic.HashSet<TweenEntity> GetEntitiesWithTweenTarget(this TweenContext context, Entitas.IEntity target) {
        return ((Entitas.EntityIndex<TweenEntity, Entitas.IEntity>)context.GetEntityIndex("TweenTarget")).GetEntities(target);
    }
}
