/*
 * Creates the empty unique direction queue at startup; the other input systems read
 * directionChangeQueue directly and expect it to exist.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class InitQueueSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        public InitQueueSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.requests.SetDirectionChangeQueue(new LinkedList<Vector3>());
        }
    }
}
