/*
 * Checks the in-app path from the shop's price label through the purchases service to the store.
 * The label takes the store's price once the store reports ready. A purchase the store has not
 * been paid for changes nothing. One paid beforehand grants the pack and marks the player as
 * paying. A restore leaves the coins as they were.
 */
using System.Collections.Generic;
using InAppStore;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Purchases;

namespace Zalvevex.Tests.Shop
{
    public class InAppTests : ShopTestBase
    {
        // Job 34: the store becomes ready and the price labels show its price; a purchase is answered unpaid and changes
        // nothing until the test itself pays it; a restore, by its button, does not hand out a consumable again.
        [Fact]
        public void InAppPurchasesGoThroughTheStoreWhichAnswersUnpaid()
        {
            var game = StartGame(0);
            var coinPack = game.Data.coinPack;
            // The pack's price currency is an in-app one; its product id is what the store is paid
            // for and what deliveries report.
            string productId = ((InAppCurrency)coinPack.price.currency).definition.productId;
            var inApp = game.Container.Resolve<InAppService>();
            var purchases = game.Container.Resolve<PurchasesService>();
            Assert.True(game.Contexts.meta.GetGroup(MetaMatcher.InAppStoreReady).count > 0);

            var panel = new GameObject("CoinPackPanel");
            panel.SetActive(false);
            panel.AddComponent<ShopItemReference>();
            panel.GetComponent<ShopItemReference>().shopItem = coinPack;
            var price = Child(panel, "Price", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(ShopItemPriceBehaviour)).GetComponent<TextMeshProUGUI>();
            TestGame.Activate(game, panel);
            // Clearing the label first means the text read after OnStoreReady can only come from
            // that call.
            price.SetText("");
            ((IStoreListener)game.Container.Resolve<IInAppProvider>()).OnStoreReady();
            game.Frames(1);
            Assert.Equal("$1.00", price.text);

            var delivered = new List<string>();
            // delivered records every product id the service reports as bought, so a restore that
            // handed the pack out again would add a second entry.
            InAppService.OnPurchase.Add(delivered.Add);
            int bought = 0;
            purchases.TryToPurchaseItem(coinPack, () => bought++, null);
            game.Frames(2);
            Assert.Equal((0, 0, false), (bought, Coins(game), inApp.IsPayingUser));

            Store.Pay(productId);
            purchases.TryToPurchaseItem(coinPack, () => bought++, null);
            game.Frames(2);
            Assert.Equal((1, 500, true), (bought, Coins(game), inApp.IsPayingUser));
            Assert.Same(coinPack, game.Container.Resolve<InAppConfig>().GetItemById(productId));

            GameObject restore = TestGame.Root("Restore", typeof(RectTransform), typeof(RestorePurchasesBehaviour));
            Button button = restore.GetComponent<RestorePurchasesBehaviour>().btn = Child(restore, "Button", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
            TestGame.Activate(game, restore);
            Assert.Contains("[InAppStore] restore purchases", TestGame.Printed(() => button.onClick.Invoke()));
            game.Frames(2);
            // One entry only: the paid purchase, with none added by the restore.
            Assert.Equal(new[] { productId }, delivered);
            Assert.Equal(500, Coins(game));
        }
    }
}
