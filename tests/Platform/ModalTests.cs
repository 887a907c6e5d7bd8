/*
 * Drives the modal window through the notification service and the modal service in a
 * returning-player game. Visibility is read from the window's CanvasGroup alpha, where 1 is shown
 * and 0 is hidden. The one test runs its steps in order on the same modal, so each step starts
 * from the window the step before it closed.
 */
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
            ModalWindow modal = game.Modal;
            var shown = modal.GetComponent<CanvasGroup>();
            var notifications = game.Container.Resolve<NotificationService>();

            notifications.AskForNotifications();
            // The question shows only after a frame has passed, but the press below hides the
            // window at once, before any frame.
            game.Frames(1);
            Assert.Equal(1f, shown.alpha);
            Button[] buttons = modal.buttonsPanel.GetComponentsInChildren<Button>();
            Assert.Equal(2, buttons.Length);
            Assert.True(Game.Press(buttons[0]));
            Assert.Equal(0f, shown.alpha);
            game.Frames(1);
            Assert.True(game.Contexts.meta.notificationState.notificationsEnabled);
            Assert.True(notifications.IsAsked);

            // This clears the ui flag, so the only state left from the first ask is the service's
            // asked state, and that alone keeps the second ask from showing the modal.
            game.Contexts.ui.isNotificationQuestion = false;
            notifications.AskForNotifications();
            game.Frames(1);
            Assert.Equal(0f, shown.alpha);

            // ShowModal shows the window at once, with no frame in between.
            game.Container.Resolve<ModalService>().ShowModal("Header", "Content");
            Assert.Equal(1f, shown.alpha);
            Assert.True(Game.Press(modal.closeButton));
            Assert.Equal(0f, shown.alpha);

            // A close callback runs at its own modal's close only.
            int closes = 0;
            var modals = game.Container.Resolve<ModalService>();
            modals.ShowModal(new ModalWindowParams().SetCloseEnable(true).SetOnClose(() => closes++));
            Assert.True(Game.Press(modal.closeButton));
            modals.ShowModal("Header", "Content");
            // This second modal has no close callback, so closing it leaves the count at 1 from
            // the first modal.
            modals.CloseLastModal();
            Assert.Equal(1, closes);
        }
    }
}
