/*
 * Contract with a single parameterless callback, OnRebuildBoard.
 */
namespace Zalvevex.Revive
{
    public interface IRebuildBoardListener
    {
        void OnRebuildBoard();
    }
}
