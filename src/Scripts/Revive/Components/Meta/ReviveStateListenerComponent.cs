/*
 * Meta component storing an IReviveStateListener; it is not unique, so many entities may carry
 * one.
 */
using Entitas;

namespace Zalvevex.Revive
{
    [Meta]
    public class ReviveStateListenerComponent : IComponent
    {
        public IReviveStateListener listener;
    }
}
