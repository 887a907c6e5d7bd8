/*
 * Binds each actor entity to the animation behaviour on its game object. When an Actor component
 * is added in the core context, it looks up an AnimationBehaviour<CoreEntity> on the actor's
 * object and hands it the entity. Subclasses such as EnemyAnimationBehaviour receive their
 * _myEntity this way.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex;
using Zalvevex.Common;
using Zenject;

public class InitActorAnimationSystem : ReactiveSystem<CoreEntity> 
{
    [Inject]
    readonly ComponentCache _componentCache;

    public InitActorAnimationSystem(Contexts contexts) : base(contexts.core)
    {
    }
    
    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
    {
        return context.CreateCollector(CoreMatcher.Actor);
    }

    protected override bool Filter(CoreEntity entity)
    {
        return entity.hasActor;
    }

    protected override void Execute(List<CoreEntity> entities)
    {
        foreach (var ent in entities)
        {
            var animationBehaviour = _componentCache.GetComponent<AnimationBehaviour<CoreEntity>>(ent.actor.instance.GetGameObject());
            // Actor objects that carry no animation behaviour are skipped.
            if (animationBehaviour)
            {
                animationBehaviour.SetEntity(ent);
            }
        }
    }
}
