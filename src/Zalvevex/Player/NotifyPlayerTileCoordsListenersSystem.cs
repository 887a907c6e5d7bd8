/*
 * Pushes the player's tile coordinates to every registered tile-coordinate listener, such as the
 * pickup-dropping NPC visuals, whenever those coordinates change.
 */
using System.Collections.Generic;
using Entitas;

public class NotifyPlayerTileCoordsListenersSystem : ReactiveSystem<CoreEntity>
{
    private IGroup<CoreEntity> _listeners;
    
    Contexts _contexts;
    
    public NotifyPlayerTileCoordsListenersSystem(Contexts contexts) : base(contexts.core)
    {
        _contexts = contexts;    
        _listeners = _contexts.core.GetGroup(CoreMatcher.PlayerTileCoordsListener);
    }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
    {
        return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player,CoreMatcher.TileCoords));
    }

    protected override bool Filter(CoreEntity entity)
    {
        return entity.isPlayer && entity.hasTileCoords;
    }

    protected override void Execute(List<CoreEntity> entities)
    {
        // Reads the unique player entity rather than the collected list, so listeners are called
        // once per execution even when several changes were collected.
        int x = _contexts.core.playerEntity.tileCoords.x;
        int y = _contexts.core.playerEntity.tileCoords.y;
        
        foreach (var listener in _listeners)
        {
            listener.playerTileCoordsListener.listner.OnPlayerTileCoordsChanged(x, y);
        }

    }
}
