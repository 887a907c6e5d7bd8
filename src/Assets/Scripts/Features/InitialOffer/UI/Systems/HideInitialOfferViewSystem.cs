/*
 * Hides every registered offer view when an offer entity is flagged for destruction or when the
 * game leaves the main menu. It does not check which entity triggered it, so any matching entity
 * hides all views.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.InitialOffer
{
    public class HideInitialOfferViewSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private IGroup<UiEntity> _views;


        public HideInitialOfferViewSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _views = _contexts.ui.GetGroup(UiMatcher.InitialOfferView);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // An offer entity joins the first group when it gains Destroy. Replacing GameState
            // re-adds the state entity to the second group, so every state change is collected.
            return new Collector<MetaEntity>(new []{
                context.GetGroup(MetaMatcher.AllOf(MetaMatcher.ActiveInitialOffer, MetaMatcher.Destroy)),
                context.GetGroup(MetaMatcher.GameState),
                },
                new []{ GroupEvent.Added, GroupEvent.Added }
            );
        }

        protected override bool Filter(MetaEntity entity)
        {
            // A state change to Gameplay passes this check; a return to MainMenu does not and is
            // left to the show system.
            return
                (entity.hasActiveInitialOffer && entity.hasInitialOfferExpirationTime) ||
                (entity.hasGameState && entity.gameState.current != GameState.MainMenu);
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            HideViews();
        }

        private void HideViews()
        {
            foreach (var ui in _views)
            {
                ui.initialOfferView.instance.Hide();
            }
        }
    }
}
