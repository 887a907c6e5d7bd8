using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common.GUI;
using Zalvevex.Host;
using Zalvevex.Notifications;

namespace Zalvevex.Tests.Platform
{
    public class ModalTests
    {
        // Job 49: each of the modal's buttons runs its own action ("Yes" enables notifications); the question is asked once (job 43).
        [Fact]
        public void TheNotificationQuestionOpensAModalThatItsButtonsAnswerAndClose()
        {
            using var printed = new Printed();
            Game game = Scene.Returning();
            ModalWindow modal = ModalWindowScene(game);
            var shown = modal.GetComponent<CanvasGroup>();
            var notifications = game.Container.Resolve<NotificationService>();

            notifications.AskForNotifications();
            game.Frames(1);
            Assert.Equal(1f, shown.alpha);
            Button[] buttons = modal.buttonsPanel.GetComponentsInChildren<Button>();
            Assert.Equal(2, buttons.Length);
            Assert.True(Game.Press(buttons[0]));
            Assert.Equal(0f, shown.alpha);
            game.Frames(1);
            Assert.True(game.Contexts.meta.notificationState.notificationsEnabled);
            Assert.True(notifications.IsAsked);

            game.Contexts.ui.isNotificationQuestion = false;
            notifications.AskForNotifications();
            game.Frames(1);
            Assert.Equal(0f, shown.alpha);

            game.Container.Resolve<ModalService>().ShowModal("Header", "Content");
            Assert.Equal(1f, shown.alpha);
            Assert.True(Game.Press(modal.closeButton));
            Assert.Equal(0f, shown.alpha);
        }

        // The modal prefab under the scene's ModalWindowRoot.
        private static ModalWindow ModalWindowScene(Game game)
        {
            GameObject root = TestGame.Root("Modals", typeof(RectTransform), typeof(ModalWindowRoot));
            GameObject window = GameData.Child(root, "Modal", typeof(RectTransform), typeof(CanvasGroup), typeof(ModalWindow));
            var modal = window.GetComponent<ModalWindow>();
            modal.bgButton = GameData.Child(window, "Background", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
            GameObject panel = GameData.Child(window, "Panel", typeof(RectTransform));
            modal.icon = GameData.Child(panel, "Icon", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            modal.headerText = Text(panel, "Header").GetComponent<TextMeshProUGUI>();
            modal.closeButton = GameData.Child(panel, "Close", typeof(RectTransform), typeof(CanvasGroup), typeof(Image), typeof(Button), typeof(HardwareButton)).GetComponent<CanvasGroup>();
            modal.imageLayout = GameData.Child(panel, "ImageLayout", typeof(RectTransform), typeof(HorizontalLayoutGroup));
            modal.image = GameData.Child(modal.imageLayout, "Image", typeof(RectTransform), typeof(Image));
            modal.rawImage = GameData.Child(modal.imageLayout, "RawImage", typeof(RectTransform), typeof(RawImage));
            modal.textRight = Text(modal.imageLayout, "TextRight");
            modal.textBottom = Text(panel, "TextBottom");
            modal.buttonsPanel = GameData.Child(panel, "Buttons", typeof(RectTransform));
            modal.buttonPrefab = GameData.Child(game.Data.prefabs, "ModalButton", typeof(RectTransform), typeof(Image), typeof(Button), typeof(HardwareButton), typeof(UIButtonSound));
            GameData.Child(modal.buttonPrefab, "Image", typeof(RectTransform), typeof(Image));
            Text(modal.buttonPrefab, "Label");
            window.GetComponent<CanvasGroup>().alpha = 0f;
            TestGame.Activate(game, root);
            game.Frames(1);
            return modal;
        }

        private static GameObject Text(GameObject parent, string name)
        {
            return GameData.Child(parent, name, typeof(RectTransform), typeof(TextMeshProUGUI));
        }
    }
}
