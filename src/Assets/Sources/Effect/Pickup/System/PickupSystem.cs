/*
 * Assembles the pickup systems in run order. The core lifecycle comes first, then the currency and
 * particle systems, then the invincibility, immortality, level modifier and extra life systems,
 * and velocity modifiers last. The invincibility, level modifier and extra life groups each run
 * their reset, apply and increment systems in that order, because the Feature executes systems in
 * the order they were added.
 */
using Zalvevex.Effect.Pickup;

namespace Zalvevex.Effect
{
    public class PickupSystem : InjectableFeature
    {
        public PickupSystem(Contexts contexts)
        {
            // core
            Add(new Effect.Pickup.PickupCoreSystem(contexts));
            
            // coins
            Add(new Effect.Pickup.AddCurrencyOnPickedSystem(contexts));
            Add(new Effect.Pickup.SpawnParticleOnPickedSystem(contexts));
            
            Add(new Effect.Pickup.ResetInvincibilityCountSystem(contexts));
            Add(new Effect.Pickup.ApplyInvincibilitySystem(contexts));
            Add(new Effect.Pickup.IncrementInvincibilityCountSystem(contexts));
            
            Add(new ApplyImmortalitySystem(contexts));

            Add(new ResetLevelModifierCountSystem(contexts));
            Add(new ApplyLevelModifierSystem(contexts));
            Add(new IncrementLevelModifierCountSystem(contexts));
            
            Add(new Effect.Pickup.ResetExtraLifeCountSystem(contexts));
            Add(new Effect.Pickup.ApplyExtraLifeSystem(contexts));
            Add(new Effect.Pickup.IncrementExtraLifeCountSystem(contexts));
            
            Add(new Effect.Pickup.ApplyVelocityModifierSystem(contexts));
        }
    }
}
