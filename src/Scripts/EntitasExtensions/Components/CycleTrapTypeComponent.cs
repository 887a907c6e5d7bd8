/*
 * Stores the trap type a cycle trap tile entity resolved to at creation.
 */
namespace Zalvevex.Traps
{
    [Tiles]
    public class CycleTrapTypeComponent : Entitas.IComponent
    {
        public CycleTrapTile.TrapType type;
    }
}
