/*
 * Each of the three counts gets a pair of systems. The reset is built on ResetPickupCountSystem
 * and runs on entering the Gameplay state. The increment is built on ApplyPickupEffectSystem for
 * the matching pickup type. The increment adds one to the meta context's count, or starts it at 1
 * when the component is missing, so a count is valid even if no reset has run.
 */
namespace Zalvevex.Effect.Pickup
{
    // The per-run counts of picked boosters that the run-end analytics reads: zeroed when a run starts, raised on each pick.
    public abstract class ResetPickupCountSystem : EnterGameStateSystem
    {
        protected ResetPickupCountSystem(Contexts contexts) : base(contexts, GameState.Gameplay)
        {
        }

        protected override void OnEnter(GameState previous)
        {
            // Coming back from Revive keeps the counts; entering Gameplay from any other state
            // zeroes them.
            if (previous != GameState.Revive)
            {
                Reset(_contexts.meta);
            }
        }

        /// <summary>
        /// Each subclass replaces its own count component with 0.
        /// </summary>
        protected abstract void Reset(MetaContext meta);
    }

    public class ResetExtraLifeCountSystem : ResetPickupCountSystem
    {
        public ResetExtraLifeCountSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void Reset(MetaContext meta)
        {
            meta.ReplaceExtraLifeCount(0);
        }
    }

    /// <summary>
    /// Built on the same base and pickup type as ApplyExtraLifeSystem, but its SetEffect only
    /// counts and sends no effect request.
    /// </summary>
    public class IncrementExtraLifeCountSystem : ApplyPickupEffectSystem<ExtraLifePickup>
    {
        public IncrementExtraLifeCountSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            var meta = _contexts.meta;
            // Example: a count of 2 becomes 3, and with no component yet, the count is created as
            // 1.
            meta.ReplaceExtraLifeCount(meta.hasExtraLifeCount ? meta.extraLifeCount.value + 1 : 1);
        }
    }

    public class ResetInvincibilityCountSystem : ResetPickupCountSystem
    {
        public ResetInvincibilityCountSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void Reset(MetaContext meta)
        {
            meta.ReplaceInvincibilityCount(0);
        }
    }

    public class IncrementInvincibilityCountSystem : ApplyPickupEffectSystem<InvincibilityPickup>
    {
        public IncrementInvincibilityCountSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            var meta = _contexts.meta;
            // Same rule as the extra-life count, applied to invincibility pickups.
            meta.ReplaceInvincibilityCount(meta.hasInvincibilityCount ? meta.invincibilityCount.value + 1 : 1);
        }
    }

    public class ResetLevelModifierCountSystem : ResetPickupCountSystem
    {
        public ResetLevelModifierCountSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void Reset(MetaContext meta)
        {
            meta.ReplaceLevelModifierCount(0);
        }
    }

    public class IncrementLevelModifierCountSystem : ApplyPickupEffectSystem<LevelModifierPickup>
    {
        public IncrementLevelModifierCountSystem(Contexts contexts) : base(contexts)
        {
        }

        protected override void SetEffect(Pickup pickupConfig, CoreEntity newOwner)
        {
            var meta = _contexts.meta;
            // Same rule again, for level-modifier pickups.
            meta.ReplaceLevelModifierCount(meta.hasLevelModifierCount ? meta.levelModifierCount.value + 1 : 1);
        }
    }
}
