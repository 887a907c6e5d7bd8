/*
 * Turns effect requests into entities in the requests context, one new entity per call carrying
 * one request component, for the matching consume systems to read.
 */
using Zalvevex.Inventory;
using Zenject;

namespace Zalvevex.Effect
{
    public class EffectService
    {
        [Inject] readonly Contexts _contexts;

        
        public void SendExtraLifesRequest(int amount, CoreEntity target)
        {
            CreateEntity().AddExtraLifesRequest(amount, target);
        }
        
        public void SendExtraLifesForPlayerRequest(int amount)
        {
            // Same as SendExtraLifesRequest, with the core context's unique player entity as the
            // target.
            CreateEntity().AddExtraLifesRequest(amount, _contexts.core.playerEntity);
        }

        public void SendImmortalityRequest(float duration)
        {
            CreateEntity().AddImmortalityRequest(duration);
        }

        public void SendInvincibilityRequest(float duration)
        {
            CreateEntity().AddInvincibilityRequest(duration);
        }

        public void SendLevelModifierRequest(int amount)
        {
            CreateEntity().AddLevelModifierRequest(amount);
        }

        public void SendVelocityModifierRequest(float value)
        {
            CreateEntity().AddVelocityModifierRequest(value);
        }
        
        public void SendLootCoinRequest(float value)
        {
            CreateEntity().AddLootCoinChanceRequest(value);
        }

        public void SendExpBonusRequest(float value)
        {
            CreateEntity().AddExpBonusRequest(value);
        }

        /// <summary>
        /// Every request gets its own entity, so several calls in one frame stay separate; the exp
        /// bonus consumer, for example, sums them.
        /// </summary>
        private RequestsEntity CreateEntity()
        {
            return _contexts.requests.CreateEntity();
        }
    }
}
