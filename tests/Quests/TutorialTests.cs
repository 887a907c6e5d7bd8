/*
 * Plays a first run from a fresh save through its two tutorial dialog taps. It checks that the
 * round stays paused until the second tap, and that the dialog then fades to zero alpha. It then
 * starts the game again on the same save to show that the finished milestone does not pause the
 * next run.
 */
using Xunit;
using Zalvevex.Common;
using Zalvevex.Host;
using Zalvevex.Tutorial;

namespace Zalvevex.Tests.Quests
{
    public class TutorialTests
    {
        // Job 31: on its first entry to gameplay the first run pauses for its milestone's dialog steps, a tap each; the
        // finished milestone is remembered and does not come back.
        [Fact]
        public void TheFirstRunsMilestonePausesItForItsDialogStepsAndIsRemembered()
        {
            Game game = QuestsGame.Fresh();
            var localization = game.Container.Resolve<LocalizationService>();
            Assert.True(game.Play());
            game.Frames(3);
            Assert.True(game.Contexts.core.isRoundPaused);
            Assert.Equal(localization.GetLocalizedText("tutorial_tap"), game.Dialog.text.text);
            Assert.True(game.Tap());
            Assert.True(game.Contexts.core.isRoundPaused);
            Assert.Equal(localization.GetLocalizedText("tutorial_bonfire"), game.Dialog.text.text);
            Assert.True(game.Tap());
            Assert.False(game.Contexts.core.isRoundPaused);
            Assert.Equal(0f, game.Dialog.GetComponent<UnityEngine.CanvasGroup>().alpha);
            Assert.True(game.Container.Resolve<TutorialService>().IsMilestoneFinished(game.Data.tutorialConfig.Milestones[0].MilestoneId));

            QuestsGame.KillPlayer(game);
            Assert.True(game.RunUntil(() => game.State == GameState.PreGameplay, 300));
            // Fresh left the data environment variable naming its folder, so this start loads the
            // save that recorded the finished milestone.
            game = Game.Start();
            Assert.True(game.Play());
            game.Frames(3);
            Assert.False(game.Contexts.core.isRoundPaused);
            Assert.Equal(0f, game.Dialog.GetComponent<UnityEngine.CanvasGroup>().alpha);
        }
    }
}
