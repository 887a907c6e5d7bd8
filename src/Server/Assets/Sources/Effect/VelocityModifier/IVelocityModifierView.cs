/*
 * Contract told the float value of an applied velocity modifier.
 */
namespace Zalvevex.Effect.VelocityModifier
{
    public interface IVelocityModifierView
    {
        void VelocityModifierApplied(float value);
    }
}
