/*
 * Unique core-context flag; while present, the time scale is set to 0.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex;

namespace Zalvevex.Round
{
    [Core]
    [Unique]
    public class RoundPausedComponent : IComponent
    {
    }
}
