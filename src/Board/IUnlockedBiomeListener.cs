/*
 * Receives a biome that is unlocked.
 */
namespace Zalvevex.Board
{
    public interface IUnlockedBiomeListener
    {
        void OnBiomeUnlocked(Biome biome);
    }
}
