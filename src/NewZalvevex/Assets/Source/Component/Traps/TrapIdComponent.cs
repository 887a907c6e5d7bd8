/*
 * Integer id that pairs traps with switches carrying the same id.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Traps
{
    [Tiles]
    [Core]
    public class TrapIdComponent : IComponent
    {
        public int value;
    }
}
