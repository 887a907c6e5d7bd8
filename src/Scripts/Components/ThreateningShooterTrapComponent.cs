/*
 * Core-context component referencing a single tile entity.
 */
namespace Zalvevex.Traps
{
    [Core]
    public class ThreateningShooterTrapComponent : Entitas.IComponent
    {
        public TilesEntity value;
    }
}
