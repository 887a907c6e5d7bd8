/*
 * Groups the invincibility systems in run order: request handling, damage reflection, view update,
 * then effect removal.
 */
using Zalvevex.Effect.Invincibility;

namespace Zalvevex.Effect
{
    public class InvincibilitySystem : InjectableFeature
    {
        public InvincibilitySystem(Contexts contexts)
        {
            Add(new ConsumeInvincibilityRequestSystem(contexts));
            Add(new CheckInvincibilitySystem(contexts));
            Add(new UpdateInvincibilityViewSystem(contexts));
            Add(new RemoveInvincibilityEffect(contexts));
        }
    }
}
