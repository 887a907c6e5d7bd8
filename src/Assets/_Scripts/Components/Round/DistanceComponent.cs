/*
 * Meta-context float distance covered this round, accumulated from player speed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Round
{
    [Meta]
    public class DistanceComponent : IComponent
    {
        public float value;
    }
}
