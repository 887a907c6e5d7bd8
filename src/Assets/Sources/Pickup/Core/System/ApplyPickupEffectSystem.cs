/*
 * Base for systems that apply one kind of pickup when it is picked. A subclass chooses the pickup
 * type T and implements SetEffect. For each picked pickup whose config is a T, the effect is
 * applied to the owner stored on Picked. Each view in the optional view group then gets UpdateView
 * with that config.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Effect.Pickup
{
    public abstract class ApplyPickupEffectSystem<T> : ReactiveSystem<CoreEntity> where T : Pickup
    {
        protected readonly Contexts _contexts;
        private readonly IGroup<CoreEntity> _views;

        public ApplyPickupEffectSystem(Contexts contexts, IMatcher<CoreEntity> viewMatcher = null) : base(contexts.core)
        {
            _contexts = contexts;
            
            // Without a view matcher the group stays null and SetViews returns at once, so
            // subclasses that have no view skip view updates.
            if (viewMatcher != null)
            {
                _views = contexts.core.GetGroup(viewMatcher);
            }
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.Picked));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPickup && entity.hasPicked && entity.hasPickupConfig && entity.pickupConfig.configObject is T;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var pickupTrigger in entities)
            {
                var pickupConfig = pickupTrigger.pickupConfig.configObject;
                // The effect runs before the views update, separately for each picked pickup, so
                // several pickups in one batch each apply and refresh views in turn.
                SetEffect(pickupConfig, pickupTrigger.picked.owner);
                SetViews(pickupConfig);
            }
        }

        private void SetViews(Pickup pickupConfig)
        {
            if (_views == null)
                return;
            
            foreach (var view in _views)
            {
                UpdateView(view, pickupConfig);
            }
        }

        protected abstract void SetEffect(Pickup pickupConfig, CoreEntity newOwner);
        
        protected virtual void UpdateView(CoreEntity view, Pickup pickupConfig){}
    }
}
