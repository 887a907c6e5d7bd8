/*
 * Builds a settings window with a notification toggle on a returning player's game and flips the
 * toggle. Engine.Pause then sends the game to the background and back while the test watches the
 * printed schedule and cancel lines.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Host;
using Zalvevex.Notifications;

namespace Zalvevex.Tests.Platform
{
    public class NotificationTests
    {
        // Job 43
        [Fact]
        public void TurningNotificationsOffIsSavedAndStopsThemAndAPauseSchedulesTheDueOnes()
        {
            using var printed = new Printed();
            Game game = Scene.Returning();
            GameObject settings = TestGame.Root("Settings", typeof(RectTransform), typeof(Window));
            GameObject item = GameData.Child(settings, "Notifications", typeof(RectTransform), typeof(Toggle), typeof(NotificationToggle));
            item.GetComponent<NotificationToggle>().label = GameData.Child(item, "Label", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            TestGame.Activate(game, settings);
            game.Frames(1);
            var toggle = item.GetComponent<Toggle>();
            Assert.True(toggle.isOn);

            toggle.isOn = false;
            game.Frames(1);
            // The default of true means the check only passes if false was actually stored.
            Assert.False(game.Container.Resolve<IStorageService>().GetBool("tbs.notifications.enabled", true));
            Engine.Pause(true);
            Assert.Empty(printed.Lines("[Notifications] schedule"));

            toggle.isOn = true;
            game.Frames(1);
            Engine.Pause(true);
            // The trailing space makes the prefix match the number 1 alone, not 10 or 12.
            Assert.Single(printed.Lines("[Notifications] schedule 1 "));
            printed.Clear();
            Engine.Pause(false);
            // Coming back from the pause is expected to cancel three notifications, and a second
            // pause right after that schedules none.
            Assert.Equal(3, printed.Lines("[Notifications] cancel").Length);
            Engine.Pause(true);
            Assert.Empty(printed.Lines("[Notifications] schedule"));
        }
    }
}
