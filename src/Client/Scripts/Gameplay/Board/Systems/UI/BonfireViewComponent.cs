/*
 * Holds an IBonfireView, which BonfireVisitedSystem finds through its ui group.
 */
using Entitas;

namespace Zalvevex.Board
{
    [Ui]
    public class BonfireViewComponent : IComponent
    {
        public IBonfireView instance;
    }
}
