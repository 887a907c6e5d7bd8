/*
 * Receives a biome when it becomes newly unlocked.
 */
namespace Zalvevex.Board
{
    public interface INewUnlockedBiomeListener
    {
        void OnNewBiomeUnlocked(Biome biome);
    }
}
