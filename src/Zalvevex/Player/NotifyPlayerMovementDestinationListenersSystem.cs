/*
 * Forwards the player's movement destination to every registered listener whenever the player
 * entity gets or replaces it. The listener group is created once in the constructor and stays
 * live, so listeners added or removed later are seen on the next execution.
 */
using System.Collections.Generic;
using Entitas;

public class NotifyPlayerMovementDestinationListenersSystem : ReactiveSystem<CoreEntity>
{
    private IGroup<CoreEntity> _listeners;
    
    Contexts _contexts;
    
    public NotifyPlayerMovementDestinationListenersSystem(Contexts contexts) : base(contexts.core)
    {
        _contexts = contexts;    
        _listeners = _contexts.core.GetGroup(CoreMatcher.PlayerMovementDestinationListener);
    }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
    {
        return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.MovementDestination));
    }

    protected override bool Filter(CoreEntity entity)
    {
        return entity.isPlayer && entity.hasMovementDestination;
    }

    protected override void Execute(List<CoreEntity> entities)
    {
        foreach (var entity in entities)
        {
            // Each collected player entity is sent to all listeners; with the unique player this
            // is one call per listener.
            foreach (var listener in _listeners)
            {
                listener.playerMovementDestinationListener.listner.OnPlayerMovementDestinationChanged(entity.movementDestination.value);
            }                   
        }
    }
}
