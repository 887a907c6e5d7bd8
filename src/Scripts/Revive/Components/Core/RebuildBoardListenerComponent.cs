/*
 * Core-context component storing one IRebuildBoardListener reference on an entity.
 */
using Entitas;

namespace Zalvevex.Revive
{
    [Core]
    public class RebuildBoardListenerComponent : IComponent
    {
        public IRebuildBoardListener listener;
    }
}
