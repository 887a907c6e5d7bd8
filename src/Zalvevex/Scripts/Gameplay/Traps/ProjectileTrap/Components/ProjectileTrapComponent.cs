/*
 * Tiles-context component holding a tile's ProjectileTrapTile asset, from which projectiles are
 * picked.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Traps;
using Zalvevex.Traps.CycleTrap;

namespace Zalvevex.Traps
{
    [Tiles]
    public class ProjectileTrapComponent : IComponent
    {
        public ProjectileTrapTile trapTile;
    }
}
