/*
 * Buys or receives four permanent items, then restarts the game over the same save folder.
 * Ownership and effects are checked both times, through the permanent items service and the meta
 * context.
 */
using System.Linq;
using Xunit;
using Zalvevex.Host;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Purchases;

namespace Zalvevex.Tests.Shop
{
    public class PermanentItemsTests : ShopTestBase
    {
        // Job 40: permanent items bought or received are owned, take effect (coins multiplier, magnet, free revive),
        // are saved, and are owned again with their effects on the next start.
        [Fact]
        public void PermanentItemsAreOwnedSavedAndLoadedWithTheirEffects()
        {
            var game = StartGame(500);
            var purchases = game.Container.Resolve<PurchasesService>();
            Assert.Equal(1f, game.Contexts.meta.coinsMultiplier.value);
            purchases.TryToPurchaseItem(game.Data.coinsMultiplierShopItem, null, null);
            purchases.TryToPurchaseItem(game.Data.magnetShopItem, null, null);
            game.Data.freeRevive.Receive();
            game.Data.unlimitedQuests.Receive();
            game.Frames(2);
            AssertOwnedWithEffects(game);
            // None of the 500 starting coins are left after the two purchases.
            Assert.Equal(0, Coins(game));

            // Game.Start reads the same save folder, since the data environment variable is still
            // set, so what is owned here comes from the save.
            game = Game.Start();
            AssertOwnedWithEffects(game);
        }

        private static void AssertOwnedWithEffects(Game game)
        {
            var data = game.Data;
            var owned = game.Container.Resolve<PermanentItemsService>();
            // unlimitedQuests is checked for ownership only; no effect of it is read.
            Assert.True(new PermanentItem[] { data.coinsMultiplier, data.magnet, data.freeRevive, data.unlimitedQuests }.All(owned.IsItemOwned));
            Assert.Equal(data.coinsMultiplier.multiplier, game.Contexts.meta.coinsMultiplier.value);
            Assert.True(game.Contexts.meta.hasMagnet.value);
            Assert.True(game.Contexts.meta.hasFreeRevive.value);
        }
    }
}
