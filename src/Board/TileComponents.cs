/*
 * Tiles-context components that describe each tile. Some are flags, such as Deadly, Falling and
 * ForcedSafe. Others hold values: height, rotation, randomized weight, tile kind, destructible and
 * generation phase. With Entitas code generation, DontSpawn's flag gets the prefix flag in place
 * of is.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Board
{
    [Tiles]
    public class DeadlyComponent : IComponent
    {
    }

    [Tiles]
    public class DestructibleTypeComponent : IComponent
    {
        public BasicDestructible instance;
    }

    [Tiles, UniquePrefix("flag")]
    public class DontSpawnComponent : IComponent
    {
    }

    [Tiles]
    public class FallingComponent : IComponent
    {
    }

    [Tiles]
    public class ForcedSafeComponent : IComponent
    {
    }

    [Tiles]
    public class HeightComponent : IComponent
    {
        public float value;
    }

    [Tiles]
    public class RandomizedWeightComponent : IComponent
    {
        public float value;
    }

    /// <summary>
    /// Shared with the Core context, so the player and the entities removed with their tile are
    /// matched to tiles by these same integer coordinates.
    /// </summary>
    [Core, Tiles]
    public class TileCoordsComponent : IComponent
    {
        public int x;
        public int y;
    }

    [Tiles]
    public class TileGenerationPhaseComponent : IComponent
    {
        public TileGenerationPhase value;
    }

    [Tiles]
    public class TileRotationComponent : IComponent
    {
        public float value;
    }

    [Tiles]
    public class TileTypeComponent : IComponent
    {
        public Tile value;
    }
}
