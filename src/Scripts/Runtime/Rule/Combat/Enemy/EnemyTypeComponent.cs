/*
 * Core component linking an entity back to the Enemy asset that created it.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [CoreAttribute]
    public class EnemyTypeComponent : IComponent
    {
        public Enemy value;
    }
}
