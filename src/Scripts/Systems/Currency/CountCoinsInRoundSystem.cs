/*
 * Collects meta entities when CurrencyChanged is added, drops those that lost it before execution,
 * and handles the batch only during Gameplay.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex;
using Zalvevex.Inventory.Currency;

public class CountCoinsInRoundSystem : ReactiveSystem<MetaEntity>
{
    private readonly Contexts _contexts;

    public CountCoinsInRoundSystem(Contexts contexts) : base(contexts.meta)
    {
        _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        return context.CreateCollector(MetaMatcher.CurrencyChanged);
    }

    protected override bool Filter(MetaEntity entity)
    {
        return entity.hasCurrencyChanged;
    }

    protected override void Execute(List<MetaEntity> entities)
    {
        // Entitas clears the collector after each Execute, so changes gathered outside Gameplay
        // are discarded, not queued.
        if (_contexts.meta.gameState.current != GameState.Gameplay)
        {
            return;
        }
    }
}
