/*
 * Groups the board features and runs them in add order: Perlin seeding, safe path, biome, tileset,
 * tile and trap systems.
 */
namespace Zalvevex
{
    public class BoardSystem : InjectableFeature
    {
        public BoardSystem(Contexts contexts)
        {
            Add(new Board.PerlinSystem(contexts));
            Add(new Board.SafePathSystem(contexts));
            Add(new Board.BiomeSystem(contexts));
            Add(new Board.TilesetSystem(contexts));
            Add(new Board.TilesSystem(contexts));
            Add(new TrapsSystem(contexts));
        }
    }
}
