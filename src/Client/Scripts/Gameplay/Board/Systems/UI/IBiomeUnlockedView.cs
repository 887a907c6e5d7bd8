/*
 * Interface for a biome unlocked view; it declares no members.
 */
namespace Zalvevex.Board
{
    public interface IBiomeUnlockedView
    {
    }
}
