/*
 * Pulls coin pickups toward the player once the magnet permanent item is owned.
 * SetMagnetActiveSystem watches the meta context for the magnet item and sets the unique HasMagnet
 * component. ApplyMagnetEffectSystem then reacts to the player gaining or updating TileCoords and
 * gives every nearby coin a destination target and a speed. The feature adds them in that order,
 * so ownership is recorded before the pull check runs.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect
{
    public class MagnetSystem : InjectableFeature
    {
        public MagnetSystem(Contexts contexts)
        {
            Add(new SetMagnetActiveSystem(contexts));
            Add(new ApplyMagnetEffectSystem(contexts));
        }
    }

    public class ApplyMagnetEffectSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;
        private IGroup<CoreEntity> _coinsGroup;
        
        [Inject] private readonly EffectsConfig _effectsConfig;

        public ApplyMagnetEffectSystem(Contexts contexts): base(contexts.core)
        {
            _contexts = contexts;

            // The cached group holds pickups with Actor, Pickup and PickupConfig; Execute narrows
            // it to those whose config is a CoinPickup.
            _coinsGroup =
                _contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.Actor, CoreMatcher.Pickup,
                    CoreMatcher.PickupConfig));
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));
        }

        protected override bool Filter(CoreEntity entity)
        {
            // hasHasMagnet tests only that the component exists, not its boolean value, so any
            // HasMagnet component turns the pull on.
            return entity.isPlayer && entity.hasTileCoords && _contexts.meta.hasHasMagnet;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            var coins = _coinsGroup.GetEntities().Where(entity => entity.pickupConfig.configObject is Effect.Pickup.CoinPickup);

            var magnetRange = _effectsConfig.magnetPermanentItem.range;
            // The player position comes from the first triggering entity, while the pull target is
            // the core player entity; both are expected to be the same player.
            var playerPosition = entities[0].position.value;
            
            foreach (var coin in coins)
            {
                // Skipping coins that already have a destination stops a coin from being assigned
                // twice, since adding an existing Entitas component throws.
                if (!IsCoinBeingPulled(coin) && IsCoinInMagnetRange(playerPosition, coin, magnetRange))
                {
                    coin.AddDestinationTargetEntity(_contexts.core.playerEntity);
                    coin.AddSpeed(_effectsConfig.magnetPermanentItem.pullSpeed);
                }
            }
        }

        private static bool IsCoinInMagnetRange(Vector3 playerPosition, CoreEntity coin, float magnetRange)
        {
            // The comparison is strict: with range 3, a coin exactly 3 units away is not pulled
            // until the player moves closer.
            return Vector3.Distance(coin.position.value, playerPosition) < magnetRange;
        }

        private bool IsCoinBeingPulled(CoreEntity coin)
        {
            return coin.hasDestinationTargetEntity;
        }
    }
    
    public class SetMagnetActiveSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private readonly EffectsConfig _effectsConfig;

        public SetMagnetActiveSystem(Contexts contexts): base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.PermanentItem);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Only the item equal to the configured magnet asset activates the magnet; other
            // permanent items are ignored.
            return entity.hasPermanentItem && entity.permanentItem.value == _effectsConfig.magnetPermanentItem;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Replace rather than Add lets repeated magnet grants run without throwing on the
            // existing unique component.
            _contexts.meta.ReplaceHasMagnet(true);
        }
    }
}
