/*
 * Holds the ITrapBehaviour that AddTrapBehaviourSystem finds on a trap tile's GameObject.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Traps
{
    [Tiles]
    public class TrapBehaviourComponent : IComponent
    {
        public ITrapBehaviour instance;
    }
}
