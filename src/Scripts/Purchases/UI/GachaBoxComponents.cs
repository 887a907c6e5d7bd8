/*
 * Components linking UI entities to in-app item listeners and flagging the in-app store as ready.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Purchases
{
    [Ui]
    public class InAppItemListenerComponent : IComponent
    {
        public IInAppItemListener instance;
    }
    [Meta]
    public class InAppStoreReadyComponent : IComponent
    {
    }
}
