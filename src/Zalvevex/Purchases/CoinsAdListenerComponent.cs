/*
 * Not unique, so several entities can each hold a coins-ad listener.
 */
using Entitas;

namespace Zalvevex.Purchases
{
    [Meta]
    public class CoinsAdAvailableListenerComponent : IComponent
    {
        public ICoinsAdAvailableListener listener;
    }
}
