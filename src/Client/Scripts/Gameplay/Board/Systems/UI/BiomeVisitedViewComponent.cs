/*
 * Holds an IBiomeVisitedView, registered by NewLocationBehaviour, for
 * ShowBiomeVisitedWindowSystem's ui group.
 */
using Entitas;

namespace Zalvevex.Board
{
    [Ui]
    public class BiomeVisitedViewComponent : IComponent
    {
        public IBiomeVisitedView instance;
    }
}
