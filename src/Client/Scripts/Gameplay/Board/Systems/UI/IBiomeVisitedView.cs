/*
 * View that is given each visited biome through BiomeVisited.
 */
namespace Zalvevex.Board
{
    public interface IBiomeVisitedView
    {
        void BiomeVisited(Biome biome);
    }
}
