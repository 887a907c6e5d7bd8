/*
 * Builds a pause window by hand, with a pause button and a countdown view with its label, and
 * activates it on a running round. It checks that opening the window freezes the time scale and
 * the round clock and hides the pause button. It then checks that closing it runs a 3-2-1
 * countdown before the round resumes at time scale 1.
 */
using TMPro;
using UnityEngine;
using Xunit;
using Zalvevex.Common.GUI;
using Zalvevex.Host;
using Zalvevex.Round;

namespace Zalvevex.Tests.Round
{
    public class PauseTests : RoundTestBase
    {
        // Job 24: the pause window stops the round; closing it counts 3, 2, 1 in unscaled time, then the run resumes.
        [Fact]
        public void PauseStopsTheRoundAndResumesAfterAThreeTwoOneCountdown()
        {
            Game game = Playing(StartGame());
            GameObject root = TestGame.Root("Pause");
            root.AddComponent<RectTransform>();
            var pause = root.AddComponent<PauseWindow>();
            pause.pauseButton = GameData.Child(root, "PauseButton", typeof(RectTransform));
            pause.countdownView = GameData.Child(root, "Countdown", typeof(RectTransform), typeof(UnpauseCountdownView)).GetComponent<UnpauseCountdownView>();
            pause.countdownView.pauseButton = pause.pauseButton;
            pause.countdownView.label = GameData.Child(pause.countdownView.gameObject, "Label", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            TestGame.Activate(game, root);
            MetaEntity round = game.Contexts.meta.roundEntity;

            root.GetComponent<Window>().Open();
            game.Frames(1);
            float time = round.time.value;
            game.Frames(30);
            // A time scale of 0 is what holds the round clock at the value read before the 30
            // frames.
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(time, round.time.value);
            Assert.False(pause.pauseButton.activeSelf);

            root.GetComponent<Window>().Close();
            // The countdown starts on Close itself, before any frame has run.
            Assert.Equal("3", pause.countdownView.label.text);
            game.Frames(60);
            Assert.Equal("2", pause.countdownView.label.text);
            // At about a sixtieth of a second per frame, as the round-time check in RoundTests
            // implies, the label reads 2 one second after closing. It reads 1 at 1.8 s with the
            // round still paused, and by 2.6 s the round has resumed.
            game.Frames(48);
            Assert.Equal("1", pause.countdownView.label.text);
            Assert.True(game.Contexts.core.isRoundPaused);
            game.Frames(48);
            Assert.False(game.Contexts.core.isRoundPaused);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(pause.pauseButton.activeSelf);
            Assert.True(round.time.value > time);
        }
    }
}
