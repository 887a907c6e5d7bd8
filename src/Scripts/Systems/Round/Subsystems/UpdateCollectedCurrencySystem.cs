/*
 * Adds each currency change made during Gameplay to the round's collected total on the round
 * entity.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex;

namespace Assets._Lannozo.Sources.Features.Round.Subsystems
{
    public class UpdateCollectedCurrencySystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        public UpdateCollectedCurrencySystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrencyChanged);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // The game state is checked when the system runs, so changes collected while in any
            // other state are dropped.
            return entity.hasCurrencyChanged && _contexts.meta.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            MetaEntity roundEntity = _contexts.meta.roundEntity;
            foreach (MetaEntity entity in entities)
            {
                var currencyChanged = entity.currencyChanged;
                // Adds toValue minus fromValue: going from 10 to 15 adds 5, while going from 15 to
                // 5 subtracts 10. Several changes in one batch add up in order.
                roundEntity.ReplaceCurrencyCollected(roundEntity.currencyCollected.value + (currencyChanged.toValue - currencyChanged.fromValue));
            }
        }
    }
}
