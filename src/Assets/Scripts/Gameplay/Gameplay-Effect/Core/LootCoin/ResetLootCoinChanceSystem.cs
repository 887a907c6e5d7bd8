/*
 * On entering the GameOver state, resets the core context's loot coin chance to zero, but only
 * when that component is present.
 */
namespace Zalvevex.Effect.LootCoin
{
    public class ResetLootCoinChanceSystem : EnterGameStateSystem
    {
        public ResetLootCoinChanceSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
            _contexts = contexts;
        }

        protected override void OnEnter(GameState previous)
        {
            if (_contexts.core.hasLootCoinChance)
                _contexts.core.ReplaceLootCoinChance(0);
        }
    }
}
