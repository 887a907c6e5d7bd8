using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Host;

namespace Zalvevex.Tests.Shop
{
    // A started game over a fresh save folder, and the engine's part for the scene objects a test adds.
    public abstract class ShopTestBase : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "zalvevex-shop-" + Guid.NewGuid().ToString("N"));

        // A returning player (first run over) with the given coins and any other saved values.
        protected Game StartGame(int coins, Action<StorageService> save = null)
        {
            return TestGame.ReturningPlayer(_folder, storage =>
            {
                storage.SetInt("tbs.meta.currency", coins);
                save?.Invoke(storage);
            });
        }

        protected static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            return GameData.Child(parent, name, components);
        }

        // The scene's modal window under its ModalWindowRoot.
        protected static ModalWindow Modal(Game game)
        {
            GameObject root = TestGame.Root("Modals", typeof(RectTransform), typeof(ModalWindowRoot));
            GameObject window = Child(root, "Modal", typeof(RectTransform), typeof(CanvasGroup), typeof(ModalWindow));
            var modal = window.GetComponent<ModalWindow>();
            modal.bgButton = Child(window, "Background", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
            GameObject panel = Child(window, "Panel", typeof(RectTransform));
            modal.icon = Child(panel, "Icon", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            modal.headerText = Child(panel, "Header", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            modal.closeButton = Child(panel, "Close", typeof(RectTransform), typeof(CanvasGroup), typeof(Image), typeof(Button), typeof(HardwareButton)).GetComponent<CanvasGroup>();
            modal.imageLayout = Child(panel, "ImageLayout", typeof(RectTransform), typeof(HorizontalLayoutGroup));
            modal.image = Child(modal.imageLayout, "Image", typeof(RectTransform), typeof(Image));
            modal.rawImage = Child(modal.imageLayout, "RawImage", typeof(RectTransform), typeof(RawImage));
            modal.textRight = Child(modal.imageLayout, "TextRight", typeof(RectTransform), typeof(TextMeshProUGUI));
            modal.textBottom = Child(panel, "TextBottom", typeof(RectTransform), typeof(TextMeshProUGUI));
            modal.buttonsPanel = Child(panel, "Buttons", typeof(RectTransform));
            modal.buttonPrefab = game.Data.Prefab("ModalButton", typeof(RectTransform), typeof(Image), typeof(Button), typeof(HardwareButton), typeof(UIButtonSound));
            Child(modal.buttonPrefab, "Image", typeof(RectTransform), typeof(Image));
            Child(modal.buttonPrefab, "Label", typeof(RectTransform), typeof(TextMeshProUGUI));
            window.GetComponent<CanvasGroup>().alpha = 0f;
            TestGame.Activate(game, root);
            return modal;
        }

        protected static bool IsOpen(ModalWindow modal)
        {
            return modal.GetComponent<CanvasGroup>().alpha > 0f;
        }

        // Leaves the main menu for the screen before a run and comes back.
        protected static void EnterMainMenu(Game game)
        {
            var states = game.Container.Resolve<GameStateService>();
            states.SetState(GameState.PreGameplay);
            game.Frames(2);
            states.SetState(GameState.MainMenu);
            game.Frames(2);
        }

        protected static int Coins(Game game)
        {
            return (int)game.Contexts.meta.currency.value;
        }

        protected static StorageService Saved()
        {
            return new StorageService();
        }

        public void Dispose()
        {
            TestGame.Forget(_folder);
        }
    }
}
