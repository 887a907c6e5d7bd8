/*
 * Shows the active offers on every registered offer view when an offer entity gets both offer
 * components or when the game enters the main menu.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.InitialOffer
{
    public class ShowInitialOfferViewSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<UiEntity> _views;
        private readonly IGroup<MetaEntity> _offers;


        public ShowInitialOfferViewSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _views = _contexts.ui.GetGroup(UiMatcher.InitialOfferView);
            _offers = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
        }
        
        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // Both groups use Added, so replacing GameState on each state change collects the
            // state entity, and the filter keeps only entries into MainMenu.
            return new Collector<MetaEntity>(new []{
                    context.GetGroup(MetaMatcher.AllOf(MetaMatcher.ActiveInitialOffer, MetaMatcher.
                        InitialOfferExpirationTime)),
                    context.GetGroup(MetaMatcher.GameState),
                },
                new []{ GroupEvent.Added, GroupEvent.Added }
            );
        }

        protected override bool Filter(MetaEntity entity)
        {
            return
                (entity.hasActiveInitialOffer && entity.hasInitialOfferExpirationTime) ||
                (entity.hasGameState && entity.gameState.current == GameState.MainMenu);
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Shows every active offer, not only the collected entities. With two offers, each
            // view ends on the last one iterated, since Show replaces the view's offer.
            foreach(var offerEntity in _offers)
                ShowViews(offerEntity);

        }

        private void ShowViews(MetaEntity entity)
        {
            foreach (var ui in _views)
            {
                ui.initialOfferView.instance.Show(entity);
            }
        }
    }
}
