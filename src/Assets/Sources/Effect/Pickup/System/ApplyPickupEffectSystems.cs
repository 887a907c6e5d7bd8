/*
 * Five systems, one per pickup type, each override SetEffect to forward the picked pickup's
 * settings to the injected EffectService as a request. Each is built on ApplyPickupEffectSystem
 * for its pickup type. The invincibility and immortality systems also pass a view matcher to the
 * base and override UpdateView to show the pickup's duration on that view's indicator.
 */
using Zenject;

namespace Zalvevex.Effect.Pickup
{
    public class ApplyExtraLifeSystem : ApplyPickupEffectSystem<ExtraLifePickup>
    {
        /// <summary>
        /// Zenject fills this field after construction, so it is still null inside the constructor.
        /// </summary>
        [Inject] private readonly EffectService _effectService;

        public ApplyExtraLifeSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            // Always requests exactly one extra life for the new owner; the pickup config is not
            // read.
            _effectService.SendExtraLifesRequest(1, newOwner);
        }
    }

    public class ApplyInvincibilitySystem : ApplyPickupEffectSystem<InvincibilityPickup>
    {
        [Inject] private readonly EffectService _effectService;

        public ApplyInvincibilitySystem(Contexts contexts) : base(contexts, CoreMatcher.InvincibilityView)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            // Only the duration is sent; unlike the extra-life request, no owner goes with it.
            _effectService.SendInvincibilityRequest(pickupConfig.Duration);
        }

        protected override void UpdateView(CoreEntity view, Pickup pickupConfig)
        {
            // Unlike the immortality view, the duration is cast to int, and any fraction is
            // dropped toward zero, so 4.7 would show as 4.
            view.invincibilityView.instance.SetIndicator((int)pickupConfig.Duration);
        }
    }

    public class ApplyImmortalitySystem : ApplyPickupEffectSystem<ImmortalityPickup>
    {
        [Inject] private readonly EffectService _effectService;

        public ApplyImmortalitySystem(Contexts contexts) : base(contexts, CoreMatcher.ImmortalityView)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            _effectService.SendImmortalityRequest(pickupConfig.Duration);
        }

        protected override void UpdateView(CoreEntity view, Pickup pickupConfig)
        {
            view.immortalityView.instance.SetIndicator(pickupConfig.Duration);
        }
    }

    public class ApplyLevelModifierSystem : ApplyPickupEffectSystem<LevelModifierPickup>
    {
        [Inject] private readonly EffectService _effectService;

        public ApplyLevelModifierSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            // The config arrives typed as the base Pickup, so it is cast to read Amount; a config
            // of any other type would throw InvalidCastException.
            _effectService.SendLevelModifierRequest(((LevelModifierPickup)pickupConfig).Amount);
        }
    }

    public class ApplyVelocityModifierSystem : ApplyPickupEffectSystem<VelocityModifierPickup>
    {
        [Inject] private readonly EffectService _effectService;

        public ApplyVelocityModifierSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            // The same cast as the level modifier, here to read Value.
            _effectService.SendVelocityModifierRequest(((VelocityModifierPickup)pickupConfig).Value);
        }
    }
}
