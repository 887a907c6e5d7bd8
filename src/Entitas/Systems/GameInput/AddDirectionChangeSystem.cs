/*
 * Turns each batch of tap requests into at most one queued turn, alternating between right and
 * forward. A tap is ignored when two turns are already waiting or the player has been killed. The
 * new turn is perpendicular to the last queued turn, or to the current movement direction when the
 * queue is empty. The queue component is then replaced so that systems collecting on it react.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class AddDirectionChangeSystem : ReactiveSystem<RequestsEntity>
    {
        /// <summary>
        /// Maximum number of queued turns; any further tap is ignored until SetNewDirectionSystem
        /// consumes the front entry.
        /// </summary>
        private const int bufferSize = 2;
        private readonly Contexts _contexts;

        public AddDirectionChangeSystem(Contexts contexts) : base(contexts.requests)
        {
            _contexts = contexts;
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.TapInput);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.isTapInput;
        }

        /// <summary>
        /// Several taps collected in the same frame still add only a single entry.
        /// </summary>
        protected override void Execute(List<RequestsEntity> entities)
        {
            if (IsBufferFull() || IsPlayerDead())
            {
                return;
            }

            EnqueueDirectionChange();
        }

        private bool IsPlayerDead()
        {
            return _contexts.core.playerEntity.hasKilled;
        }

        private bool IsBufferFull()
        {
            return _contexts.requests.directionChangeQueue.value.Count >= bufferSize;
        }

        private void EnqueueDirectionChange()
        {
            var next = GetNextDirection();
            var list = _contexts.requests.directionChangeQueue.value;
            list.AddLast(next);
            _contexts.requests.ReplaceDirectionChangeQueue(list);
        }

        private Vector3 GetNextDirection()
        {
            var queue = _contexts.requests.directionChangeQueue.value;
            if (queue.Count == 0)
            {
                return PerpendicularToPlayer();
            }

            return PerpendicularToLast(queue);
        }

        private Vector3 PerpendicularToPlayer()
        {
            var playerEntity = _contexts.core.playerEntity;
            // Example: moving forward (dot 1, above .5) queues a right turn; moving right (dot 0)
            // queues forward.
            return Vector3.Dot(playerEntity.movementDirection.value, Vector3.forward) > .5f
                ? Vector3.right
                : Vector3.forward;
        }

        private static Vector3 PerpendicularToLast(LinkedList<Vector3> queue)
        {
            return queue.Last.Value == Vector3.right ? Vector3.forward : Vector3.right;
        }
    }
}
