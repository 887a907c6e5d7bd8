/*
 * Tiles component carrying a trap's requested deadly state; SwitchCollisionSystem sets it to the
 * inverse.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;
using Zalvevex.Board;

namespace Zalvevex.Traps
{ 
    [Tiles]
    public class RequestTrapStateChange : IComponent
    {
        public bool newTrapState;
    }
}
