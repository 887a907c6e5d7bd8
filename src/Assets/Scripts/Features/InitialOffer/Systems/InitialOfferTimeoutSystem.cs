/*
 * Checks active offers on every execution and flags for destruction those whose expiration time
 * has been reached.
 */
using Entitas;

namespace Zalvevex.InitialOffer
{
    public class InitialOfferTimeoutSystem : IExecuteSystem
    {
        private readonly Contexts _contexts;
        private readonly IGroup<MetaEntity> _initialGroup;
        
        public InitialOfferTimeoutSystem(Contexts contexts)
        {
            _contexts = contexts;
            _initialGroup = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
        }
        
        public void Execute()
        {
            var initials = _initialGroup.GetEntities();
            
            if(initials.Length <= 0)
                return;
            
            foreach (var entity in initials)
            {
                // Reaching the time exactly counts as expired: an offer ending at 12:00 is flagged
                // when the unbiased clock reads 12:00. Every entity in the group must carry
                // InitialOfferExpirationTime.
                if (entity.initialOfferExpirationTime.value <= UnbiasedTime.Instance.Now())
                {
                    entity.flagDestroy = true;
                }
            }
        }
    }
}
