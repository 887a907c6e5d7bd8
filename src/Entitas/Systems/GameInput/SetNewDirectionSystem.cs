/*
 * Each time the living player loses its movement destination, picks the next direction and the
 * adjacent tile to move to. The front queued turn is used if there is one; otherwise the current
 * movement direction continues, and a used turn is then removed from the queue. The trigger
 * watches removal of the Player-plus-MovementDestination match, and Filter keeps only a player
 * that has no destination and is not killed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameInput
{
    public class SetNewDirectionSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private readonly Board.BoardService _boardService;
        private readonly Contexts _contexts;

        public SetNewDirectionSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(
                CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.MovementDestination)
                    .Removed()
            );
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPlayer && !entity.hasKilled && !entity.hasMovementDestination;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            SetNewDestination();
            // Must run after SetNewDestination because GetNewDirection reads the front entry.
            // Replacing the queue re-triggers RotateOnInputSystem, which then aims at the next
            // pending turn if any.
            ConsumeInputRequest();
        }

        private void SetNewDestination()
        {
            // Map new direction
            var playerEntity = _contexts.core.playerEntity;
            var direction = GetNewDirection(playerEntity);

            // Cast new destination
            var destination = _boardService.GetAdjentTilePosition(playerEntity.position.value, direction);

            playerEntity.ReplaceRotationTarget(direction);
            playerEntity.ReplaceMovementDestination(destination);
        }

        private void ConsumeInputRequest()
        {
            var queue = _contexts.requests.directionChangeQueue.value;
            if (queue.Count > 0)
            {
                queue.RemoveFirst();
                _contexts.requests.ReplaceDirectionChangeQueue(queue);
            }
        }

        protected Vector3 GetNewDirection(CoreEntity playerEntity)
        {
            var queue = _contexts.requests.directionChangeQueue.value;
            if (queue.Count == 0)
            {
                return playerEntity.movementDirection.value;
            }

            return queue.First.Value;
        }
    }
}
