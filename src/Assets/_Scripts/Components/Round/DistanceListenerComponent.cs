/*
 * UI-context holder of an object notified when round distance changes.
 */
using Entitas;

namespace Zalvevex.Round
{
    [Ui]
    public class DistanceListenerComponent : IComponent
    {
        public IDistanceListener instance;
    }
}
