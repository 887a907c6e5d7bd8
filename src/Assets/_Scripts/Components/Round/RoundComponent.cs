/*
 * Unique meta-context round number, raised by one at each round reset.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Cyririx.Round
{
    [Meta]
    [Unique]
    public class RoundComponent : IComponent
    {
        public int number;
    }
}
