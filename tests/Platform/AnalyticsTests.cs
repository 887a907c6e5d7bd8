/*
 * Checks analytics by reading what each provider prints. Printed captures console lines for the
 * length of a test, and Scene.Returning starts a returning player's game. The tests then drive a
 * run, a purchase or an ad end and compare the captured lines: which providers got which events,
 * the order TreasureData sent them in, and the fields each line carries.
 */
using System.Linq;
using InAppStore;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Host;
using Zalvevex.Purchases;

namespace Zalvevex.Tests.Platform
{
    public class AnalyticsTests
    {
        // Job 42
        [Fact]
        public void EventsReachEveryProviderAndTreasureDataSendsSessionStartRunEndPurchaseAndAdEnd()
        {
            // The using declaration disposes the capture when the test ends.
            using var printed = new Printed();
            // The SDK starts once per app process; this test is a new process.
            typeof(TD.TreasureData).GetProperty("Instance").SetValue(null, null);
            Game game = Scene.Returning();

            foreach (string provider in new[] { "[Answers]", "[UnityAnalytics]", "[Facebook]", "[Firebase]" })
            {
                Assert.Contains(printed.Lines(provider), line => line.StartsWith(provider + " start_analytics"));
                Assert.Contains(printed.Lines(provider), line => line.StartsWith(provider + " skin_equipped skin_id=Knight"));
            }
            // Playing a run through to the menu is what produces the run_end event.
            Scene.Run(game);
            Assert.True(game.RunUntil(() => game.State == GameState.MainMenu, 10));
            game.Container.Resolve<PurchasesService>().TryToPurchaseItem(game.Data.magnetShopItem, null, null);
            game.Frames(1);
            game.Container.Resolve<IAdFlowController>().AdEnded("ad", AdProvider.AdType.Rewarded, AdProvider.AdStatus.Completed, "revive");
            game.Frames(1);

            // Each line's first comma-separated column ends in its event name; for example
            // "[TreasureData] add event zalvevex.events event_name=session_start, ..." yields
            // "event_name=session_start". The comparison below also fixes their order.
            string[] sent = printed.Lines("[TreasureData] add event").Select(line => line.Split(',')[0].Split(' ').Last()).ToArray();
            Assert.Equal(new[] { "event_name=session_start", "event_name=run_end", "event_name=purchase", "event_name=ad_end" }, sent);
            // An empty TDEvent group means every queued event was sent and removed.
            Assert.Empty(game.Contexts.analytics.GetGroup(AnalyticsMatcher.TDEvent).GetEntities());
        }

        // Job 42: an in-app purchase is recorded by the shop and by the store in one frame; each record keeps its own content.
        [Fact]
        public void TwoPurchaseRecordsOfOneFrameKeepTheirOwnContent()
        {
            using var printed = new Printed();
            Game game = Scene.Returning();
            CurrencyShopItem coinPack = game.Data.coinPack;
            string productId = ((InAppCurrency)coinPack.price.currency).definition.productId;
            // Paying in the store first lets both the shop and the store record the purchase
            // during the next frames.
            Store.Pay(productId);
            game.Container.Resolve<PurchasesService>().TryToPurchaseItem(coinPack, null, null);
            game.Frames(2);

            // Columns are split on ", ", and each line must hold exactly one bundle_id column.
            string[] bundles = printed.Lines("[TreasureData] add event zalvevex.events event_name=purchase")
                .Select(line => line.Split(", ").Single(column => column.StartsWith("bundle_id="))).ToArray();
            // The shop's record names the shop item and the store's names the product id, in that
            // order.
            Assert.Equal(new[] { "bundle_id=" + coinPack.item.name, "bundle_id=" + productId }, bundles);
        }

        // Job 42: the store's purchase reaches every analytics provider as an in-app purchase.
        [Fact]
        public void APaidStorePurchaseReachesEveryProviderAsAnInAppPurchase()
        {
            using var printed = new Printed();
            Game game = Scene.Returning();
            CurrencyShopItem coinPack = game.Data.coinPack;
            InAppCurrency currency = (InAppCurrency)coinPack.price.currency;
            string productId = currency.definition.productId;
            // The expected price comes from InAppService and is put into the line with default
            // float formatting.
            float price = game.Container.Resolve<InAppService>().GetPrice(currency);
            Store.Pay(productId);
            game.Container.Resolve<PurchasesService>().TryToPurchaseItem(coinPack, null, null);
            game.Frames(2);

            foreach (string provider in new[] { "[Answers]", "[UnityAnalytics]", "[Facebook]", "[Firebase]" })
            {
                // Assert.Single requires exactly one inapp_purchase_success line per provider.
                string line = Assert.Single(printed.Lines(provider + " inapp_purchase_success"));
                Assert.Contains("product_id=" + productId + ", price=" + price, line);
            }
        }
    }
}
