/*
 * Seconds left on a core or tiles entity before its timer component is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Timer
{
    [CoreAttribute, TilesAttribute]
    public class TimerComponent : IComponent
    {
        public float timeLeft;
    }
}
