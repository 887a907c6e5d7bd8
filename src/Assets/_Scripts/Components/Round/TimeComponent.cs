/*
 * Meta-context float seconds spent in Gameplay during this round.
 */
using Entitas;

namespace Zalvevex.Round
{
    [Meta]
    public class TimeComponent : IComponent
    {
        public float value;
    }
}
