/*
 * Core component marking an entity as killed, with the responsible damage type, which may be null.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [CoreAttribute]
    public class KilledComponent : IComponent
    {
        public DamageType damageType;
    }
}
