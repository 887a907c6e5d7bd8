/*
 * On entering PreGameplay, discards leftover tap requests and empties the turn queue so a new run
 * starts with no pending turns.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class ResetInputsSystem : EnterGameStateSystem
    {
        private readonly IGroup<RequestsEntity> _inputs;


        public ResetInputsSystem(Contexts contexts) : base(contexts, GameState.PreGameplay)
        {
            _inputs = contexts.requests.GetGroup(RequestsMatcher.TapInput);
            _contexts = contexts;
        }

        protected override void OnEnter(GameState previous)
        {
            RemoveTaps();
            ClearQueue();
        }

        private void RemoveTaps()
        {
            foreach (var entity in _inputs)
            {
                entity.flagDestroy = true;
            }
        }

        private void ClearQueue()
        {
            // Clean player movement changes
            var queue = _contexts.requests.directionChangeQueue.value;
            queue.Clear();
            // Replacing the component with the same cleared list re-triggers collectors on the
            // queue, such as RotateOnInputSystem, which then finds it empty and does nothing.
            _contexts.requests.ReplaceDirectionChangeQueue(queue);
        }
    }
}
