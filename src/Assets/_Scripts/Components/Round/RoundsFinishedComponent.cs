/*
 * Unique meta-context count of finished rounds, loaded from and saved to storage.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex;

namespace Zalvevex.Round
{
    [Meta]
    [Unique]
    public class RoundsFinishedComponent : IComponent
    {
        public int value;
    }
}
