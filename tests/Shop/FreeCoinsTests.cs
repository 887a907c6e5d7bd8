/*
 * Drives the free-coins shop item through the purchases service to three outcomes. A first
 * purchase grants coins and clears the free flag. A second, while that cools down, grants coins
 * again and clears the ad flag. A third, with both cooling down, grants nothing. The meta
 * context's flags and remaining times are read after a few frames, so its systems have run by
 * then.
 */
using System;
using Xunit;
using Zalvevex.Purchases;

namespace Zalvevex.Tests.Shop
{
    public class FreeCoinsTests : ShopTestBase
    {
        // Job 35: free coins first, then coins for a rewarded ad, each followed by its cooldown (saved); with both cooling
        // down nothing is granted; free coins come back when their cooldown ends.
        [Fact]
        public void FreeCoinsThenCoinsForAnAdEachStartTheirCooldown()
        {
            var game = StartGame(0);
            var meta = game.Contexts.meta;
            var freeCoins = game.Data.freeCoins;
            var purchases = game.Container.Resolve<PurchasesService>();
            int succeeded = 0;
            game.Frames(1);
            Assert.True(meta.isFreeCoinsAvailable && meta.isCoinsAdAvailable);

            purchases.TryToPurchaseItem(freeCoins, () => succeeded++, null);
            game.Frames(2);
            Assert.Equal((1, 100), (succeeded, Coins(game)));
            Assert.False(meta.isFreeCoinsAvailable);
            // The range allows up to five seconds to pass between the purchase and this check.
            Assert.InRange(meta.timeLeftToFreeCoins.value, freeCoins.freeDelay - 5, freeCoins.freeDelay);
            // Saved() opens the save folder anew, so this compares the stored date's binary form
            // with the date held in the context.
            Assert.Equal(meta.freeCoinsAvailableDate.value, DateTime.FromBinary(Saved().GetLong("tbs.meta.nextFreeCoinsDate")));

            purchases.TryToPurchaseItem(freeCoins, () => succeeded++, null);
            game.Frames(3);
            Assert.Equal((2, 200), (succeeded, Coins(game)));
            Assert.False(meta.isCoinsAdAvailable);
            Assert.InRange(meta.timeLeftToCoinsAd.value, freeCoins.adDelay - 5, freeCoins.adDelay);

            purchases.TryToPurchaseItem(freeCoins, () => succeeded++, null);
            game.Frames(3);
            Assert.Equal((2, 200), (succeeded, Coins(game)));

            meta.ReplaceFreeCoinsAvailableDate(UnbiasedTime.Instance.Now());
            game.Frames(1);
            Assert.True(meta.isFreeCoinsAvailable);
        }
    }
}
