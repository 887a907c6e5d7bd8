/*
 * Requests-context flag that RebuildBoardOnRequestSystem answers with a board rebuild.
 */
using Entitas;

namespace Zalvevex.Board
{
    [Requests]
    public class RebuildBoardRequestComponent : IComponent
    {
    }
}
