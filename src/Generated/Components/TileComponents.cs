/*
 * Entitas components in the Tiles context: a data-free tile marker, plus water wave frequency and
 * amplitude values.
 */
using Entitas;

namespace Cyririx.Tiles
{
    [Tiles]
    public class TileComponent : IComponent
    {
    }

    [Tiles]
    public class WaterTileComponent : IComponent
    {
        public float frequencyX;
        public float frequencyY;
        public float amplitude;
    }
}
