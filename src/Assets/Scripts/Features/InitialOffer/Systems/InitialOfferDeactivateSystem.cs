/*
 * Records in storage that the initial offer has ended whenever an entity loses ActiveInitialOffer.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitialOfferDeactivateSystem : ReactiveSystem<MetaEntity>
    {
        [Inject]
        private readonly IStorageService _storage;
        
        public InitialOfferDeactivateSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.ActiveInitialOffer.Removed());
        }

        protected override bool Filter(MetaEntity entity)
        {
            // The component is already gone, so there is nothing left to check on the entity.
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                _storage.SetBool("tbs.meta.initialOfferAvailable", false);
                // Storing 1 rather than -1 keeps InitInitialOfferSystem from treating the offer as
                // never started; with availability false, it skips the offer anyway.
                _storage.SetLong("tbs.meta.initialExpirationDate", 1);
            }
        }
    }
}
