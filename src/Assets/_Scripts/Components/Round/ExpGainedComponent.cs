/*
 * Meta-context round experience: a base value plus a separate bonus.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex;

namespace Zalvevex.Round
{
    [Meta]
    public class ExpGainedComponent : IComponent
    {
        public int value;
        public int bonusValue;
    }
}
