/*
 * Stores an active offer once its entity has both ActiveInitialOffer and
 * InitialOfferExpirationTime, marking it available and saving its expiration as a DateTime binary
 * value. On the next main menu entry, InitInitialOfferSystem finds this stored date and reuses it
 * instead of starting a new period.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitialOfferActivateSystem : ReactiveSystem<MetaEntity>
    {
        [Inject]
        private readonly IStorageService _storage;
        
        public InitialOfferActivateSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(
                MetaMatcher.ActiveInitialOffer.Added(),
                MetaMatcher.InitialOfferExpirationTime.Added()
            );
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Either component may be added first; only an entity holding both is saved.
            return entity.hasActiveInitialOffer && entity.hasInitialOfferExpirationTime;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                _storage.SetBool("tbs.meta.initialOfferAvailable", true);
                _storage.SetLong("tbs.meta.initialExpirationDate", entity.initialOfferExpirationTime.value.ToBinary());
            }
        }
    }
}
