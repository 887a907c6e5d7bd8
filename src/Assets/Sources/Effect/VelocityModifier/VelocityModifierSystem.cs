/*
 * Updates the velocity modifier views before the requests are summed into the player's speed, and
 * resets that speed modifier at GameOver.
 */
namespace Zalvevex.Effect
{
    public class VelocityModifierSystem: InjectableFeature
    {
        public VelocityModifierSystem(Contexts contexts)
        {
            Add(new Effect.VelocityModifier.UpdateVelocityModifierViewSystem(contexts));
            Add(new Effect.VelocityModifier.ConsumeVelocityModifierSystem(contexts));
            Add(new RemoveVelocityModifierSystem(contexts));
        }
    }
}
