/*
 * Reports the player's speed as a multiple of the minimum speed threshold to every registered
 * speed-modifier listener whenever the player's speed is added or replaced.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

public class NotifyPlayerSpeedModifierListenersSystem : ReactiveSystem<CoreEntity>
{
    private IGroup<CoreEntity> _listeners;
    
    Contexts _contexts;

    [Inject]
    private readonly Zalvevex.PlayerConfig _playerConfig;
    
    public NotifyPlayerSpeedModifierListenersSystem(Contexts contexts) : base(contexts.core)
    {
        _contexts = contexts;    
        _listeners = _contexts.core.GetGroup(CoreMatcher.PlayerSpeedModifierListener);
    }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
    {
        return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player,CoreMatcher.Speed));
    }

    protected override bool Filter(CoreEntity entity)
    {
        return entity.isPlayer && entity.hasSpeed;
    }

    protected override void Execute(List<CoreEntity> entities)
    {
        float value;
        foreach (var entity in entities)
        {
            // For example, a speed of 6 with a minSpeedThreshold of 4 sends 1.5. After
            // UpdatePlayerSpeedSystem has clamped the speed, the ratio is at least 1. Float
            // division by a zero threshold gives infinity rather than an exception.
            value = entity.speed.value / _playerConfig.parameters.minSpeedThreshold;
            foreach (var listener in _listeners)
            {
                listener.playerSpeedModifierListener.listner.OnPlayerSpeedModifierChanged(value);
            }                   
        }
    }
}
