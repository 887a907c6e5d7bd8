/*
 * Unique meta-context boolean for whether the ad-based revive was used.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Revive
{
    [Meta]
    [Unique]
    public class UsedAdReviveComponent : IComponent
    {
        public bool value;
    }
}
