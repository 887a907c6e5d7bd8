/*
 * Whenever the direction queue component is set or replaced, points the player's rotation target
 * at the front queued turn. The player therefore faces a pending turn before SetNewDirectionSystem
 * applies it as movement.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class RotateOnInputSystem : ReactiveSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;

        public RotateOnInputSystem(Contexts contexts) : base(contexts.requests)
        {
            _contexts = contexts;
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.DirectionChangeQueue);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasDirectionChangeQueue;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // The queue component is unique, so the first collected entity is the one that holds
            // it.
            var queue = entities[0].directionChangeQueue.value;
            if (queue.Count < 1)
            {
                return;
            }

            var playerEntity = _contexts.core.playerEntity;
            playerEntity.ReplaceRotationTarget(queue.First.Value);
        }
    }
}
