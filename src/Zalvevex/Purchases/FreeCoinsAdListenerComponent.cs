/*
 * Unique, so at most one entity holds a free-coins listener at a time.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Purchases
{
    [Meta]
    [Unique]
    public class FreeCoinsAvailableListenerComponent : IComponent
    {
        public IFreeCoinsAvailableListener listener;
    }
}
