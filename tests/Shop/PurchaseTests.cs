/*
 * Presses shop buy buttons built in code and follows the confirmation modal. The first press opens
 * the modal without charging, and the modal's first button confirms. Then either the price is paid
 * and the item owned, or the modal stays open with the not-enough-coins header.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Host;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Inventory.Skins;
using Zalvevex.Purchases;

namespace Zalvevex.Tests.Shop
{
    public class PurchaseTests : ShopTestBase
    {
        // Job 33: a buy button asks for confirmation; confirmed, a permanent item is paid with coins and owned; a skin the
        // player cannot afford is refused with the not-enough-coins message.
        [Fact]
        public void ABuyButtonConfirmsThenPaysOrShowsNotEnoughCoins()
        {
            var game = StartGame(300);
            var modal = game.Modal;
            var localization = game.Container.Resolve<LocalizationService>();
            var magnet = BuyButton(game, game.Data.magnetShopItem);
            var wizard = BuyButton(game, game.Data.wizardShopItem);

            Assert.True(Game.Press(magnet));
            Assert.True(IsOpen(modal));
            Assert.Equal(game.Data.magnetShopItem.GetLocalizedName(), modal.headerText.text);
            // No coins are taken before confirmation.
            Assert.Equal(300, Coins(game));
            // GetComponentInChildren returns the first Button under the panel, which the test
            // takes as the confirm button.
            Assert.True(Game.Press(modal.buttonsPanel.GetComponentInChildren<Button>()));
            game.Frames(2);
            // 300 - 200 = 100, so the magnet costs 200.
            Assert.Equal(100, Coins(game));
            Assert.True(game.Container.Resolve<PermanentItemsService>().IsItemOwned(game.Data.magnet));

            Assert.True(Game.Press(wizard));
            Assert.True(Game.Press(modal.buttonsPanel.GetComponentInChildren<Button>()));
            game.Frames(2);
            Assert.True(IsOpen(modal));
            Assert.Equal(localization.GetLocalizedText("NO_CURRENCY"), modal.headerText.text);
            Assert.Equal(100, Coins(game));
            Assert.False(game.Container.Resolve<SkinsService>().IsUnlocked(game.Data.wizard));
        }

        // A shop panel's buy button, as the shop window holds it.
        private static Button BuyButton(Game game, ShopItem item)
        {
            // The panel is created inactive and its item is set before Activate, so the item
            // reference is in place before the behaviours are injected and activated.
            GameObject panel = TestGame.Root(item.name + "Panel", typeof(RectTransform), typeof(ShopItemReference));
            panel.GetComponent<ShopItemReference>().shopItem = item;
            GameObject button = Child(panel, "Buy", typeof(RectTransform), typeof(Button), typeof(BuyShopItemButtonBehaviour));
            TestGame.Activate(game, panel);
            return button.GetComponent<Button>();
        }
    }
}
