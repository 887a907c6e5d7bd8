/*
 * Core-context component carrying a target ReviveState to switch to later.
 */
using Entitas;

namespace Zalvevex.Revive
{
    [Core]
    public class DelayedReviveStateChangeComponent : IComponent
    {
        public ReviveState targetState;
    }
}
