/*
 * Follows the coin balance from a save of 120 through adds, a requested gain animation and
 * spending. After each step it checks the top bar label and the saved value.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using Zalvevex.UI;
using Zalvevex.Common;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.Tests.Shop
{
    public class CoinsTests : ShopTestBase
    {
        // Job 32: the saved balance is loaded and shown; added coins are shown and saved, with the gain animation when one is
        // requested; spending more than owned is refused.
        [Fact]
        public void CoinsAreLoadedAddedSavedAndNeverGoBelowZero()
        {
            var game = StartGame(120);
            var coins = game.Container.Resolve<CurrencyService>();
            var label = game.Data.Installers.OfType<TopBarInstaller>().Single().currencyLabelBehaviour.label;

            Assert.Equal(120, Coins(game));
            Assert.Equal("120", label.text);

            coins.AddCurrency(30);
            game.Frames(2);
            Assert.Equal("150", label.text);
            Assert.Equal(150, game.Container.Resolve<IStorageService>().GetInt("tbs.meta.currency"));

            // With a gain animation requested, the floating "+30" appears first, and the label may
            // reach 180 only over later frames, hence the wait.
            game.Container.Resolve<AnimateCurrencyGainedService>().AddRequest(Vector3.zero, 180);
            coins.AddCurrency(30);
            game.Frames(1);
            Assert.Contains(Object.FindObjectsOfType<DisplayFloatingValueBehaviour>(), f => f.GetComponent<TextMeshProUGUI>().text == "+30<sprite name=coin>");
            Assert.True(game.RunUntil(() => label.text == "180", 300));

            // 181 is one more than the 180 owned, so it is refused; spending exactly 180 is
            // allowed and leaves 0.
            Assert.Throws<NotEnoughMoneyException>(() => coins.SpendCurrency(181));
            coins.SpendCurrency(180);
            game.Frames(2);
            Assert.Equal(0, Coins(game));
            Assert.Equal("0", label.text);
        }
    }
}
