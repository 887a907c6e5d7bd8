/*
 * Names the stages of tile generation, declared from New to Validated.
 */
namespace Zalvevex.Board
{
    public enum TileGenerationPhase
    {
        New,
        TilesetChildrenDone,
        SafePathDone,
        Generated,
        Validated
    }
}
