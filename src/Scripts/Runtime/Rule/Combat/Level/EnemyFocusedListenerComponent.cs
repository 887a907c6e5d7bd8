/*
 * Core component that attaches an IEnemyFocusedListener instance to an entity.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [CoreAttribute]
    public class EnemyFocusedListenerComponent : IComponent
    {
        public IEnemyFocusedListener instance;
    }
}
