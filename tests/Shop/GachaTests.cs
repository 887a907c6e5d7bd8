/*
 * Assembles a gacha scene from code and checks, through the container and meta context, that a
 * gacha bought with coins is charged, draws and unlocks a skin and shows it, and that draws follow
 * rarity weights. GachaScene wires inactive objects, runs their installers, injects and activates
 * them, then opens the reminder's window and closes the gacha one. Its Scene result holds what the
 * tests press and read.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common.GUI;
using Zalvevex.Gacha;
using Zalvevex.Gacha.Ui;
using Zalvevex.GameOverNotifications.UI;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using Zalvevex.Purchases;
using Zalvevex.UI;

namespace Zalvevex.Tests.Shop
{
    public class GachaTests : ShopTestBase
    {
        // Job 38: the gacha reminder opens the gacha window, which buys a gacha with coins; a skin is drawn and unlocked,
        // the window shows it, opens the box on a tap and on the next tap closes and reopens the window it came from;
        // then the claim button buys a second one.
        [Fact]
        public void TwoGachasAreBoughtInOneSessionEachForItsPriceAndTheirSkinsShown()
        {
            // 80 coins pay for one gacha and leave too few for a second.
            var game = StartGame(80);
            Assert.Equal(GachaState.Ready, game.Contexts.meta.gachaState.value);
            var scene = GachaScene(game);

            Game.Press(scene.collect);
            // RunUntil gives false if the window is not active within the given bound, which fails
            // the assertion.
            Assert.True(game.RunUntil(() => scene.window.IsActive, 10));

            var reward = game.Contexts.meta.gachaStateEntity.gachaReward;
            // A gacha costs 50: here 80 becomes 30, and below 30 plus the added 40 makes 70, less
            // 50 leaves 20.
            Assert.Equal(30, Coins(game));
            Assert.Equal(game.Container.Resolve<SkinsService>().GetLocalizedSkinName(reward.skin), scene.skinName.text);
            Assert.True(game.RunUntil(() => game.Container.Resolve<SkinsService>().IsUnlocked(reward.skin), 5));

            Game.Press(scene.open);
            // A single child under skinPosition is what the test takes as the box having opened
            // and shown the drawn skin.
            Assert.True(game.RunUntil(() => scene.skinPosition.childCount == 1, 120));
            // The second press closes the window, and the collect button's
            // SetWindowToShowOnGachaCloseButton, pointed at the previous window during setup,
            // brings that window back.
            Game.Press(scene.open);
            Assert.False(scene.window.IsActive);
            Assert.True(scene.previous.IsActive);

            // A second gacha in the same session: short of its price the claim button stays off; with enough coins it
            // charges the price and draws again.
            game.Frames(1);
            Assert.Equal(GachaState.NotReady, game.Contexts.meta.gachaState.value);
            // 30 coins against a price of 50 keep the button off.
            Assert.False(scene.claim.interactable);
            game.Container.Resolve<CurrencyService>().AddCurrency(40);
            game.Frames(1);
            Assert.True(Game.Press(scene.claim));
            Assert.True(game.RunUntil(() => scene.window.IsActive, 10));
            Assert.Equal(20, Coins(game));
        }

        // Job 38: draws follow the rarities' weights (Common 10, Rare 4, Epic 1).
        [Fact]
        public void GachaDrawsSkinsByRarityWeight()
        {
            var game = StartGame(0);
            var skins = game.Container.Resolve<SkinsService>();
            // 1500 draws with weights 10, 4 and 1 (sum 15) expect about 1000 Common, 400 Rare and
            // 100 Epic; the ranges leave room for random spread.
            var draws = Enumerable.Range(0, 1500).Select(_ => skins.UnlockRandomSkin(out bool _).rarity.name).ToList();

            Assert.InRange(draws.Count(r => r == "Common"), 900, 1100);
            Assert.InRange(draws.Count(r => r == "Rare"), 330, 470);
            Assert.InRange(draws.Count(r => r == "Epic"), 60, 140);
        }

        /// <summary>
        /// What the gacha tests press and read, filled by GachaScene.
        /// </summary>
        private class Scene
        {
            public Component collect, open;
            public Button claim;
            public Window window, previous;
            public TextMeshProUGUI skinName;
            public Transform skinPosition;
        }

        // The scene's gacha window and renderer (with their installers), the game-over gacha reminder, and the window
        // the reminder leaves.
        private static Scene GachaScene(Game game)
        {
            // The root stays inactive while components are added and wired, so none of them awakes
            // before its fields and injections are in place.
            var root = new GameObject("GachaScene");
            root.SetActive(false);

            GameObject rendererObject = Child(root, "GachaRenderer", typeof(UIGachaRenderer), typeof(UIGachaRendererInstaller));
            var renderer = rendererObject.GetComponent<UIGachaRenderer>();
            renderer.shadow = Child(rendererObject, "Shadow", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            renderer.blobSprite = Child(rendererObject, "Blob", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            renderer.skinPosition = Child(rendererObject, "SkinPosition").transform;
            renderer.cam = Child(rendererObject, "Camera", typeof(Camera)).GetComponent<Camera>();
            Child(rendererObject, "Box", typeof(Animator));

            GameObject windowObject = Child(root, "GachaWindow", typeof(RectTransform), typeof(CanvasGroup), typeof(Window), typeof(GachaWindowBehaviour), typeof(GachaWindowInstaller));
            var gachaWindow = windowObject.GetComponent<GachaWindowBehaviour>();
            gachaWindow.closeAfterOpeningDelay = 1f;
            gachaWindow.openButton = Child(windowObject, "Open", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
            gachaWindow.tapToOpenLabel = Child(windowObject, "TapToOpen", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            GameObject info = Child(windowObject, "SkinInfo", typeof(RectTransform), typeof(SkinInfoBehaviour));
            var skinInfo = info.GetComponent<SkinInfoBehaviour>();
            skinInfo.nameLabel = Child(info, "Name", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            skinInfo.rarityLabel = Child(info, "Rarity", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(TextColorTween)).GetComponent<TextMeshProUGUI>();
            skinInfo.skinPerks = Child(info, "Perks", typeof(RectTransform), typeof(ShopSkinPerksBehaviour)).GetComponent<ShopSkinPerksBehaviour>();
            skinInfo.newSkinIndicator = Child(info, "New", typeof(RectTransform));
            windowObject.GetComponent<GachaWindowInstaller>().gachaWindow = gachaWindow;
            rendererObject.GetComponent<UIGachaRendererInstaller>().uiGachaRenderer = renderer;

            GameObject previous = Child(root, "Previous", typeof(RectTransform), typeof(CanvasGroup), typeof(Window));
            // The reminder sits inside the previous window, the window its collect button hands
            // back to.
            GameObject reminder = Child(previous, "GachaReminder", typeof(RectTransform), typeof(GameOverGachaNotificationBehaviour));
            var notification = reminder.GetComponent<GameOverGachaNotificationBehaviour>();
            notification.content = Child(reminder, "Content", typeof(RectTransform)).transform;
            notification.collectButton = Child(notification.content.gameObject, "Collect", typeof(RectTransform), typeof(Button), typeof(SetWindowToShowOnGachaCloseButton)).GetComponent<Button>();
            // This is what makes closing the gacha window reopen the previous one, as the first
            // test checks.
            notification.collectButton.GetComponent<SetWindowToShowOnGachaCloseButton>().window = previous.GetComponent<Window>();
            var claim = Child(previous, "Claim", typeof(RectTransform), typeof(Button), typeof(ClaimGachaButtonBehaviour)).GetComponent<ClaimGachaButtonBehaviour>();
            claim._priceLabel = Child(claim.gameObject, "Price", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();

            // Each installer, found even on inactive objects, is injected and then binds into the
            // game's container, so the behaviours injected by Activate afterwards can resolve what
            // these installers provide.
            foreach (var installer in root.GetComponentsInChildren<Zenject.MonoInstaller>(true))
            {
                game.Container.Inject(installer);
                installer.InstallBindings();
            }
            TestGame.Activate(game, root);
            // The previous window opens and the gacha window closes, so the test begins on the
            // screen that holds the reminder and the claim button.
            previous.GetComponent<Window>().Open();
            windowObject.GetComponent<Window>().Close();
            return new Scene
            {
                collect = notification.collectButton, open = gachaWindow.openButton, window = windowObject.GetComponent<Window>(),
                previous = previous.GetComponent<Window>(), skinName = skinInfo.nameLabel, skinPosition = renderer.skinPosition,
                claim = claim.GetComponent<Button>(),
            };
        }
    }
}
