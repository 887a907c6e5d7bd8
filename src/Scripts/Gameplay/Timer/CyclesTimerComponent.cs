/*
 * Counts down player tile moves on core and tiles entities until the component is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Timer
{
    [CoreAttribute, TilesAttribute]
    public class CyclesTimerComponent : IComponent
    {
        public int cyclesLeft;
    }
}
