/*
 * Groups every effect sub-feature; they execute in the order added, so pickups and perks run
 * before the effect systems, followed by the timer, loot, exp bonus and magnet systems.
 */
using Zalvevex.Effect;
using Zalvevex.Effect.ExpBonus;

namespace Zalvevex
{
    public class EffectSystem : InjectableFeature
    {
        public EffectSystem(Contexts contexts)
        {
            Add(new PickupSystem(contexts));
            Add(new PerkSystem(contexts));
            
            Add(new InvincibilitySystem(contexts));
            Add(new ImmortalitySystem(contexts));
            Add(new ExtraLifesSystem(contexts));
            Add(new LevelModifierSystem(contexts));
            Add(new VelocityModifierSystem(contexts));
            Add(new ResetCoreTimersSystem(contexts));
            Add(new LootCoinSystem(contexts));
            Add(new ExpBonusSystem(contexts));
            Add(new MagnetSystem(contexts));
        }
    }
}
