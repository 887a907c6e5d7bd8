/*
 * Data-less core-context marker; its presence on an entity is the whole signal.
 */
using Entitas;

namespace Zalvevex.Revive
{
    [Core]
    public class RebuildBoardComponent : IComponent
    {

    }
}
