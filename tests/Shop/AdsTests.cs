/*
 * Exercises the ad service and the ad flow controller on a game started with no coins. It covers a
 * rewarded ad's callback, the readiness notices a listener entity hears, and the round, score and
 * time rules that gate interstitials.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Zalvevex.Common;

namespace Zalvevex.Tests.Shop
{
    public class AdsTests : ShopTestBase
    {
        private class ReadyListener : IRewardedAdReadyListener
        {
            public readonly List<bool> told = new List<bool>();

            public void OnRewardedAdReady(bool isReady)
            {
                told.Add(isReady);
            }
        }

        // Job 41: a rewarded ad through the Appodeal stand-in rewards, and the views hear it go and come back ready.
        [Fact]
        public void ARewardedAdRewardsAndViewsHearWhetherOneIsReady()
        {
            var game = StartGame(0);
            var listener = new ReadyListener();
            game.Contexts.meta.CreateEntity().AddRewardedAdReadyListener(listener);
            bool? rewarded = null;

            Assert.True(game.Container.Resolve<IAdService>().ShowRewardedAd("test", ok => rewarded = ok));
            game.Frames(3);

            Assert.True(rewarded);
            // While the ad shows, the listener first hears that no ad is ready, and then hears
            // that one is ready again.
            Assert.Equal(new[] { false, true }, listener.told);
        }

        // Job 41: an interstitial needs enough rounds that scored enough, and enough time since the last one.
        [Fact]
        public void InterstitialsFollowRoundsScoreAndTime()
        {
            var game = StartGame(0);
            var flow = game.Container.Resolve<IAdFlowController>();
            // Advancing the engine by the minimum gap plus one second clears the time rule, so the
            // next triggers depend on the reported rounds.
            Engine.Frame(game.Data.adConfig.firstRunMinTimeBetweenInterstitials + 1f);

            flow.NotifyRoundFinished(25);
            Assert.False(flow.TriggerInterstitial(null));
            // A round scoring 10 does not let the interstitial through; it shows only after the
            // next round scores 25.
            flow.NotifyRoundFinished(10);
            Assert.False(flow.TriggerInterstitial(null));
            flow.NotifyRoundFinished(25);
            Assert.True(flow.TriggerInterstitial(null));
            game.Frames(2);

            flow.NotifyRoundFinished(25);
            flow.NotifyRoundFinished(25);
            // Just after an interstitial has shown, the time gap blocks the next one even after
            // two rounds of 25, until time is advanced again.
            Assert.False(flow.TriggerInterstitial(null));
            Engine.Frame(game.Data.adConfig.firstRunMinTimeBetweenInterstitials + 1f);
            Assert.True(flow.TriggerInterstitial(null));
        }
    }
}
