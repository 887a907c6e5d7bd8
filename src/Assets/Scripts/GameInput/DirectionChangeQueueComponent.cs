/*
 * Unique requests-context queue of pending turn directions, added by taps and consumed per tile.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.GameInput
{
    [Requests]
    [Unique]
    public class DirectionChangeQueueComponent : IComponent
    {
        public LinkedList<Vector3> value;
    }
}
