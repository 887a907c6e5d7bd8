using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Conditions;
using Zalvevex.Host;
using Zalvevex.Tutorial;

namespace Zalvevex.Tests.Quests
{
    public class TutorialTests
    {
        [Fact]
        public void AMilestonePausesTheRunShowsItsDialogAndIsRememberedOnceTapped()
        {
            Game game = QuestsGame.AfterTraining();
            DialogWindow dialog = CreateDialogWindow(game);
            MilestoneConfig milestone = OnEnteringGameplay(game, "first_gameplay");

            Assert.True(game.Play());
            game.Frames(3);
            Assert.True(game.Contexts.core.isRoundPaused);
            Assert.Equal(1f, dialog.GetComponent<CanvasGroup>().alpha);
            Assert.Equal(game.Container.Resolve<LocalizationService>().GetLocalizedText("tutorial_tap"), dialog.text.text);

            dialog.tapButton.OnPointerClick(new PointerEventData());
            Assert.False(game.Contexts.core.isRoundPaused);
            Assert.Equal(0f, dialog.GetComponent<CanvasGroup>().alpha);
            Assert.True(game.Container.Resolve<IStorageService>().GetBool("first_gameplay_finished"));
            Assert.True(game.Container.Resolve<TutorialService>().IsMilestoneFinished(milestone.MilestoneId));

            QuestsGame.KillPlayer(game);
            Assert.True(game.RunUntil(() => Game.IsShown(game.ContinueButton), 600));
            game = Game.Start();
            dialog = CreateDialogWindow(game);
            OnEnteringGameplay(game, "first_gameplay");
            Assert.True(game.Play());
            game.Frames(3);
            Assert.False(game.Contexts.core.isRoundPaused);
            Assert.Equal(0f, dialog.GetComponent<CanvasGroup>().alpha);
        }

        // The engine's part: the dialog window of the core scene, with its text and tap button, injected.
        private static DialogWindow CreateDialogWindow(Game game)
        {
            var go = new GameObject("TutorialDialog");
            go.SetActive(false);
            var window = go.AddComponent<DialogWindow>();
            window.text = GameData.Child(go, "Text", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            window.tapButton = GameData.Child(go, "TapButton", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
            game.Container.Inject(window);
            go.SetActive(true);
            return window;
        }

        // A milestone of the tutorial config, injected and started as TutorialInstaller and InitializeTutorialSystem do.
        private static MilestoneConfig OnEnteringGameplay(Game game, string name)
        {
            var trigger = ScriptableObject.CreateInstance<GameStateTrigger>();
            trigger.TriggerOnEnter = GameState.Gameplay;
            var condition = ScriptableObject.CreateInstance<GameStateCondition>();
            condition.GameStateRequired = GameState.Gameplay;
            var step = ScriptableObject.CreateInstance<DialogStep>();
            step.DialogTextCode = "tutorial_tap";
            var milestone = ScriptableObject.CreateInstance<MilestoneConfig>();
            milestone.MilestoneId = 1;
            milestone.MilestoneName = name;
            milestone.Trigger = trigger;
            milestone.Conditions = new List<Condition> { condition };
            milestone.Steps = new List<TutorialStep> { step };
            milestone.NeedsToPauseGame = true;
            game.Data.tutorialConfig.Milestones.Add(milestone);
            game.Container.QueueForInject(step);
            game.Container.QueueForInject(condition);
            game.Container.Resolve<TutorialService>().InitializeTutorialState();
            return milestone;
        }
    }
}
