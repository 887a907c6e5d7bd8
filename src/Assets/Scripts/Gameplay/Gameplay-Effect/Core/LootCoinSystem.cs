/*
 * Groups the loot-coin systems in run order, from consuming chance requests through to resetting
 * the chance.
 */
using Zalvevex.Effect.LootCoin;

namespace Zalvevex.Effect
{
    public class LootCoinSystem : InjectableFeature
    {
        public LootCoinSystem(Contexts contexts)
        {
            Add(new ConsumeLootCoinRequestSystem(contexts));
            Add(new CleanCoinDroppedSystem(contexts));
            Add(new DrawLootCoinSystem(contexts));
            Add(new AddDroppedCoinSystem(contexts));
            Add(new UpdateLootDropViewSystem(contexts));
            Add(new ResetLootCoinChanceSystem(contexts));
        }
    }
}
