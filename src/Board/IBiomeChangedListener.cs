/*
 * Receives the biome that has just become the current one.
 */
namespace Zalvevex.Board
{
    public interface IBiomeChangedListener
    {
        void OnBiomeChanged(Biome biome);
    }
}
