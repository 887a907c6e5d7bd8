/*
 * Meta-context component with a float value and no Unique attribute, so several entities may carry
 * it.
 */
using Entitas;

namespace Zalvevex.Revive
{
    [Meta]
    public class UsedGoldReviveComponent : IComponent
    {
        public float value;
    }
}
