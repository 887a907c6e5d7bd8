/*
 * Sets the destroy flag on each collected currency-change event entity; the analytics and listener
 * systems collect the same events through their own collectors.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    public class ChangeCurrencySystem : ReactiveSystem<MetaEntity>
    {
        public ChangeCurrencySystem(Contexts contexts) : base(contexts.meta)
        {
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
            foreach (var e in entities)
            {
                e.flagDestroy = true;
            }
        }
    }
}
