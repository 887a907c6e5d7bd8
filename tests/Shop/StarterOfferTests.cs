/*
 * Builds the shop's starter-offer panel in code and drives the offer through the meta context's
 * ActiveInitialOffer group. Rounds finished gate the offer, a main-menu visit starts it, its
 * expiration time ends it, and a paid purchase grants its bundle. Each check reads the panel's
 * active state, the group's count or the values kept in storage.
 */
using InAppStore;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Host;
using Zalvevex.Inventory.Skins;
using Zalvevex.Purchases;
using Zalvevex.Purchases.UI;
using Zalvevex.UI;

namespace Zalvevex.Tests.Shop
{
    public class StarterOfferTests : ShopTestBase
    {
        // Job 36: the offer waits for enough finished rounds, then starts on the main menu, is saved and shown with its
        // countdown, and expires when its time is up.
        [Fact]
        public void TheStarterOfferStartsAfterEnoughRoundsCountsDownAndExpires()
        {
            // One finished round is too few; below, the test raises it to two and the offer
            // starts.
            var game = StartGame(0, s => s.SetInt("tbs.meta.roundsFinished", 1));
            var panel = OfferPanel(game);
            // The group is live, so its count follows entities as the offer starts and ends.
            var offers = game.Contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
            var storage = game.Container.Resolve<IStorageService>();
            EnterMainMenu(game);
            Assert.Equal(0, offers.count);
            Assert.False(panel.gameObject.activeSelf);

            game.Contexts.meta.ReplaceRoundsFinished(2);
            EnterMainMenu(game);
            var offer = offers.GetSingleEntity();
            Assert.True(panel.gameObject.activeSelf);
            // The pattern accepts 00:59:50 through 01:00:00, a one-hour countdown with up to ten
            // seconds gone.
            Assert.Matches("^(00:59:5\\d|01:00:00)$", panel.counter.GetComponent<TextMeshProUGUI>().text);
            Assert.True(storage.GetBool("tbs.meta.initialOfferAvailable"));
            // The stored expiration is the context value's binary form.
            Assert.Equal(offer.initialOfferExpirationTime.value.ToBinary(), storage.GetLong("tbs.meta.initialExpirationDate"));

            // Putting the expiration one second in the past ends the offer within the next frames,
            // with no hour of waiting.
            offer.ReplaceInitialOfferExpirationTime(UnbiasedTime.Instance.Now().AddSeconds(-1));
            game.Frames(2);
            Assert.Equal(0, offers.count);
            Assert.False(panel.gameObject.activeSelf);
            // Passing true as the default means a missing key fails this check; only a stored
            // false passes.
            Assert.False(storage.GetBool("tbs.meta.initialOfferAvailable", true));
            // A further menu visit does not start the offer again once it has expired, even with
            // two rounds finished.
            EnterMainMenu(game);
            Assert.Equal(0, offers.count);
        }

        // Job 36: bought once (the store paid by the test) after the menu showed it twice, the offer grants its coins and
        // skin and ends.
        [Fact]
        public void ABoughtStarterOfferGrantsItsBundleAndEnds()
        {
            var game = StartGame(0, s => s.SetInt("tbs.meta.roundsFinished", 2));
            var panel = OfferPanel(game);
            EnterMainMenu(game);
            EnterMainMenu(game);
            Assert.True(panel.gameObject.activeSelf);

            // The offer's product id comes from its in-app price currency; the store must be paid
            // for it before the press.
            string productId = ((InAppCurrency)game.Data.starterOffer.price.currency).definition.productId;
            Store.Pay(productId);
            string printed = TestGame.Printed(() =>
            {
                Game.Press(panel.button);
                game.Frames(3);
            });

            // Exactly one purchase line for the product means the press sent a single request to
            // the store.
            Assert.Single(printed.Split('\n'), line => line.Trim() == "[InAppStore] purchase " + productId);

            // The bundle's coins are 500, landing on a balance of 0.
            Assert.Equal(500, Coins(game));
            Assert.True(game.Container.Resolve<SkinsService>().IsUnlocked(game.Data.ranger));
            Assert.Equal(0, game.Contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer).count);
            Assert.False(panel.gameObject.activeSelf);
        }

        // Bought by a player who owns its skin, the offer unlocks the skin no second time.
        [Fact]
        public void AStarterOfferWhoseSkinIsOwnedLeavesItListedOnce()
        {
            var game = StartGame(0, s =>
            {
                s.SetInt("tbs.meta.roundsFinished", 2);
                // Ranger, the skin the offer grants, is already in the saved unlocked list
                // alongside Knight.
                s.SetStringList("tbs.meta.unlockedSkins", new System.Collections.Generic.List<string> { "Knight", "Ranger" });
            });
            var panel = OfferPanel(game);
            EnterMainMenu(game);
            Store.Pay(((InAppCurrency)game.Data.starterOffer.price.currency).definition.productId);
            Game.Press(panel.button);
            game.Frames(3);

            Assert.Equal(500, Coins(game));
            // Two unlocked skins and an unchanged saved list show the owned skin was not added
            // again.
            Assert.Equal(2, game.Container.Resolve<SkinsService>().UnlockedSkinsCount());
            Assert.Equal(new[] { "Knight", "Ranger" }, game.Container.Resolve<IStorageService>().GetStringList("tbs.meta.unlockedSkins"));
        }

        // The shop window's starter-offer panel, as the scene holds it.
        private static InitialOfferPanelBehaviour OfferPanel(Game game)
        {
            var shop = new GameObject("Shop");
            // The shop stays inactive while its panel and children are wired; then Activate
            // injects them and turns it on.
            shop.SetActive(false);
            shop.AddComponent<RectTransform>();
            shop.AddComponent<CanvasGroup>();
            shop.AddComponent<Window>();
            GameObject panelObject = Child(shop, "StarterOffer", typeof(RectTransform), typeof(InitialOfferPanelBehaviour));
            var panel = panelObject.GetComponent<InitialOfferPanelBehaviour>();
            panel.counter = Child(panelObject, "Counter", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(Counter)).GetComponent<Counter>();
            panel.button = Child(panelObject, "Buy", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
            panel.priceLabel = Child(panelObject, "Price", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            panel.discountLabel = Child(panelObject, "Discount", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            panel.currencyParticlesStartPosition = panelObject.transform;
            GameObject itemsObject = Child(panelObject, "Items", typeof(RectTransform), typeof(InitialOfferItemsBehaviour));
            var items = panel.itemsBehaviour = itemsObject.GetComponent<InitialOfferItemsBehaviour>();
            items.goldImage = Child(itemsObject, "Gold", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            items.goldLabel = Child(itemsObject, "GoldLabel", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            items.perksBehaviour = Child(itemsObject, "Perks", typeof(RectTransform), typeof(ShopSkinPerksBehaviour)).GetComponent<ShopSkinPerksBehaviour>();
            items.skinName = Child(itemsObject, "SkinName", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            items.skinRarity = Child(itemsObject, "SkinRarity", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(TextColorTween)).GetComponent<TextMeshProUGUI>();
            items.skinImage = Child(itemsObject, "SkinImage", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
            TestGame.Activate(game, shop);
            // The shop window is opened and given a frame, so the panel starts from an open shop.
            shop.GetComponent<Window>().Open();
            game.Frames(1);
            return panel;
        }
    }
}
