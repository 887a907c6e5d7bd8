/*
 * Flag component in the core context marking an entity as an enemy.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [CoreAttribute]
    public class EnemyComponent : IComponent
    {
        
    }
}
