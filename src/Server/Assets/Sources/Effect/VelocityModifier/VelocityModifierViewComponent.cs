/*
 * Core component holding a view that is told about velocity modifier requests.
 */
using Entitas;

namespace Zalvevex.Effect.VelocityModifier
{
    [Core]
    public class VelocityModifierViewComponent: IComponent
    {
        public IVelocityModifierView instance;
    }
}
