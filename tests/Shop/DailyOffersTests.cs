/*
 * Tests the daily offers. A game started with 600 coins draws its offers on the main menu and
 * saves the next refresh date. A hand-built shop window shows the daily skin in its first panel,
 * where the skin is bought, and moving the refresh date back forces a new draw. A second case
 * starts from saved offers that are still current.
 */
using System;
using System.Collections.Generic;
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

namespace Zalvevex.Tests.Shop
{
    public class DailyOffersTests : ShopTestBase
    {
        // Job 37: the offers (coins, a common skin not owned, a rare one - epic on Sundays) are drawn on the main menu
        // once a day, shown in the shop, and the daily skin is bought there; the next day's draw leaves owned skins out.
        [Fact]
        public void DailyOffersAreDrawnOnceADayShownAndBought()
        {
            var game = StartGame(600);
            var data = game.Data;
            var modal = game.Modal;
            var skinPanel = ShopWindow(game);
            var storage = game.Container.Resolve<IStorageService>();
            // The expected skin depends on the weekday: the wizard item on Sundays and the ranger
            // item on other days.
            var daily = DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? data.wizardShopItem : data.rangerShopItem;
            var skin = ((Inventory.SkinItem)daily.item).skin;
            List<ShopItem> offers = game.Contexts.meta.currentDailyOffer.offers;

            Assert.Equal(new ShopItem[] { data.coinPack, data.coinPack, daily }, offers);
            // The next refresh is saved as the coming midnight, stored as a binary DateTime.
            Assert.Equal(DateTime.Today.AddDays(1), DateTime.FromBinary(storage.GetLong("tbs.meta.dailyOfferRefreshDate")));
            Assert.Equal(daily.GetLocalizedName(), skinPanel.nameLabel.text);
            EnterMainMenu(game);
            // Entering the main menu again before that date keeps the very same list instance, so
            // no new draw happened.
            Assert.Same(offers, game.Contexts.meta.currentDailyOffer.offers);

            Assert.True(Game.Press(skinPanel.buyButton));
            // The buy button opens a confirm modal, whose first button completes the purchase in
            // coins.
            Assert.True(Game.Press(modal.buttonsPanel.GetComponentInChildren<Button>()));
            game.Frames(3);
            Assert.Equal(600 - daily.price.value, Coins(game));
            Assert.True(game.Container.Resolve<SkinsService>().IsUnlocked(skin));
            Assert.True(skinPanel.ownedLabel.gameObject.activeSelf);

            // Setting the refresh date to today's midnight puts it in the past, so the next
            // main-menu entry draws again. The bought skin is now owned, so its slot becomes a
            // third coin pack.
            storage.SetLong("tbs.meta.dailyOfferRefreshDate", DateTime.Today.ToBinary());
            EnterMainMenu(game);
            Assert.Equal(new ShopItem[] { data.coinPack, data.coinPack, data.coinPack }, game.Contexts.meta.currentDailyOffer.offers);
        }

        // The day's saved offers come back at the next start; a saved name that the offers config no longer holds is left out.
        [Fact]
        public void SavedOffersComeBackWithoutAnItemTheConfigNoLongerHolds()
        {
            var game = StartGame(0, storage =>
            {
                // A refresh date an hour ahead keeps the saved offers current, so they are loaded
                // rather than drawn. Of the three saved names, both coin packs are kept, the
                // repeat included, and the unknown name is dropped.
                storage.SetLong("tbs.meta.dailyOfferRefreshDate", DateTime.Now.AddHours(1).ToBinary());
                storage.SetString("tbs.meta.dailyOffers", "{\"offerNames\":[\"CoinPack\",\"RetiredSkin\",\"CoinPack\"]}");
            });
            Assert.Equal(new ShopItem[] { game.Data.coinPack, game.Data.coinPack }, game.Contexts.meta.currentDailyOffer.offers);
        }

        // The shop window's daily-offers panel with two skin offer panels; the day's one skin takes the first.
        private static SkinShopItemBehaviour ShopWindow(Game game)
        {
            // Only the first of the two panels is returned, because the day's single skin fills
            // it. The window is opened after one frame has run on the activated hierarchy.
            GameObject shop = TestGame.Root("Shop", typeof(RectTransform), typeof(CanvasGroup), typeof(Window));
            GameObject offers = Child(shop, "DailyOffers", typeof(RectTransform), typeof(DailyOffersPanelBehaviour));
            SkinShopItemBehaviour first = null;
            for (int i = 0; i < 2; i++)
            {
                GameObject item = Child(offers, "DailySkin" + i, typeof(RectTransform), typeof(SkinShopItemBehaviour));
                var panel = item.GetComponent<SkinShopItemBehaviour>();
                panel.bgImage = Child(item, "Background", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
                panel.skinImage = Child(item, "Skin", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
                panel.perksBehaviour = Child(item, "Perks", typeof(RectTransform), typeof(ShopSkinPerksBehaviour)).GetComponent<ShopSkinPerksBehaviour>();
                panel.nameLabel = Child(item, "Name", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
                panel.priceLabel = Child(item, "Price", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
                panel.buyButton = Child(item, "Buy", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
                panel.ownedLabel = Child(item, "Owned", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
                first = first ?? panel;
            }
            TestGame.Activate(game, shop);
            game.Frames(1);
            shop.GetComponent<Window>().Open();
            return first;
        }
    }
}
