/*
 * Reacts to a CurrentDailyOffer component being added to a meta entity and hands its offer list to
 * every registered daily offer panel.
 */
using Entitas;

namespace Zalvevex.DailyOffer
{
    public class UpdateDailyOffersPanelSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<UiEntity> _offerPanelGroup;

        public UpdateDailyOffersPanelSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _offerPanelGroup = _contexts.ui.GetGroup(UiMatcher.DailyOfferPanel);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrentDailyOffer.Added());
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Rechecks at execution time, since the component may have been removed after it was
            // collected.
            return entity.hasCurrentDailyOffer;
        }

        protected override void Execute(System.Collections.Generic.List<MetaEntity> entities)
        {
            UpdatePanel(entities);
        }

        protected void UpdatePanel(System.Collections.Generic.List<MetaEntity> entities)
        {
            foreach (var entity in _offerPanelGroup)
            {
                // SingleEntity expects exactly one collected entity, which the unique component
                // normally guarantees; with no panels this line never runs.
                var daily = entities.SingleEntity().currentDailyOffer.offers;
                entity.dailyOfferPanel.instance.DailyOffersChanged(daily);
            }
        }
    }
}
