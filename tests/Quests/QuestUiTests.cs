/*
 * Builds quest UI from bare GameObjects on a game past training. One test uses a main menu drawer
 * holding a quests panel and a list element prefab. It checks the listed progress texts, the
 * badge, opening by the button and closing when play starts. The other binds a single list element
 * to a quest, rerolls it through the element's button and the modal, and checks the replacement.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Host;
using Zalvevex.Quests;

namespace Zalvevex.Tests.Quests
{
    public class QuestUiTests
    {
        [Fact]
        public void TheMenuDrawerListsTheQuestsClearsItsBadgeWhenOpenedAndClosesWithTheMenu()
        {
            Game game = QuestsGame.AfterTraining();
            game.Frames(5);
            MainMenuQuestsBehaviour drawer = CreateDrawer(game);
            var listed = drawer.questsPanel.questsContainer.GetComponentsInChildren<QuestListElementBase>();
            // Each element should show progress over goal, such as 0/500. Both sides are sorted so
            // that list order is not compared.
            Assert.Equal(QuestsGame.Quests(game).Select(q => q.progress.value + "/" + q.questGoal.value).OrderBy(s => s),
                listed.Select(e => e.progressText.text).OrderBy(s => s));
            Assert.True(drawer.indicator.gameObject.activeSelf);

            // Sixty frames are allowed for the opening, whose sequence is set to last 0.3 seconds.
            Assert.True(Game.Press(drawer.button));
            game.Frames(60);
            Assert.False(drawer.indicator.gameObject.activeSelf);
            Assert.True(drawer.questsBG.gameObject.activeSelf);

            // Starting play is expected to close the drawer along with the menu.
            Assert.True(game.Play());
            game.Frames(60);
            Assert.False(drawer.questsBG.gameObject.activeSelf);
        }

        // Job 30: a quest rerolled for an ad (the button on its list element, then the modal's ad button) is replaced at
        // once by a quest of another kind.
        [Fact]
        public void ARerollForAnAdReplacesTheQuestByAnotherKind()
        {
            Game game = QuestsGame.AfterTraining();
            QuestsGame.ForceQuests(game, 2);
            MetaEntity rerolled = QuestsGame.Quest(game, game.Data.distanceQuest);

            // Every field of the element is assigned before it is activated and refreshed.
            GameObject go = TestGame.Root("QuestElement", typeof(RectTransform), typeof(QuestListElementBehaviour));
            var element = go.GetComponent<QuestListElementBehaviour>();
            element.descriptionLabel = Text(go, "Description");
            element.progressText = Text(go, "Progress");
            element.progressBarCanvasGroup = GameData.Child(go, "Bar", typeof(RectTransform), typeof(CanvasGroup)).GetComponent<CanvasGroup>();
            element.progressBarFillImage = GameData.Child(go, "Fill", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            element.goldRewardTransform = Text(GameData.Child(go, "Gold", typeof(RectTransform)), "Label").transform.parent;
            element.expRewardTransform = Text(GameData.Child(go, "Exp", typeof(RectTransform)), "Label").transform.parent;
            element.cancelButton = GameData.Child(go, "Reroll", typeof(RectTransform), typeof(CanvasGroup), typeof(Button)).GetComponent<Button>();
            element.indicator = GameData.Child(go, "Badge", typeof(RectTransform)).transform;
            TestGame.Activate(game, go);
            // Refresh binds the element to the distance quest, which its reroll button then acts
            // on.
            element.Refresh(rerolled);

            Assert.True(Game.Press(element.cancelButton));
            // The reroll button opens the game's modal, and its first button is pressed.
            Assert.True(Game.Press(game.Modal.buttonsPanel.GetComponentsInChildren<Button>()[0]));
            game.Frames(3);
            // The rerolled entity is disabled rather than changed, and the quest count stays at
            // three.
            Assert.False(rerolled.isEnabled);
            Assert.Equal(3, QuestsGame.Quests(game).Length);
            Assert.DoesNotContain(QuestsGame.Quests(game), q => q.questAsset.asset == game.Data.distanceQuest);
        }

        // The engine's part: the drawer of the main menu window, with its quest list and a list element prefab, injected.
        private static MainMenuQuestsBehaviour CreateDrawer(Game game)
        {
            // The prefab gets only the description, progress text and bar fields, with no reward,
            // reroll or badge parts.
            GameObject element = game.Data.Prefab("QuestListElement", typeof(RectTransform), typeof(QuestListElementBase));
            var prefab = element.GetComponent<QuestListElementBase>();
            prefab.descriptionLabel = Text(element, "Description");
            prefab.progressText = Text(element, "Progress");
            prefab.progressBarCanvasGroup = GameData.Child(element, "Bar", typeof(RectTransform), typeof(CanvasGroup)).GetComponent<CanvasGroup>();
            prefab.progressBarFillImage = GameData.Child(element, "Fill", typeof(RectTransform), typeof(Image)).GetComponent<Image>();

            var go = new GameObject("QuestsDrawer");
            // Kept inactive until every behaviour is injected, since Unity runs nothing on an
            // inactive object.
            go.SetActive(false);
            // Parented next to the play button, so it sits in the main menu window.
            go.transform.SetParent(game.PlayButton.transform.parent, false);
            var drawer = go.AddComponent<MainMenuQuestsBehaviour>();
            drawer.button = GameData.Child(go, "Button", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
            drawer.questsPanelContainer = GameData.Child(go, "Container", typeof(RectTransform)).GetComponent<RectTransform>();
            drawer.questsPanelContainer.sizeDelta = new Vector2(400, 600);
            GameObject list = GameData.Child(drawer.questsPanelContainer.gameObject, "List", typeof(RectTransform), typeof(QuestsPanelBehaviour));
            drawer.questsPanel = list.GetComponent<QuestsPanelBehaviour>();
            drawer.questsPanel.questPanelPrefab = element;
            // Turned off so the list holds only quest elements, which the first test counts.
            drawer.questsPanel.showNextQuestLabel = false;
            drawer.questsPanel.questsContainer = list.transform;
            drawer.questsBG = GameData.Child(go, "Background", typeof(RectTransform)).transform;
            drawer.scrollImage = GameData.Child(go, "Scroll", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            drawer.scrollBgImage = GameData.Child(go, "ScrollBg", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            drawer.indicator = GameData.Child(go, "Badge", typeof(RectTransform)).transform;
            drawer.sequenceLength = 0.3f;
            drawer.showPanelSound = new AudioClip { name = "QuestsShow" };
            drawer.hidePanelSound = new AudioClip { name = "QuestsHide" };
            // The true includes inactive children, so behaviours under the still-inactive root get
            // injected too.
            foreach (MonoBehaviour behaviour in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                game.Container.Inject(behaviour);
            }
            go.SetActive(true);
            return drawer;
        }

        /// <summary>
        /// Adds a named child with a RectTransform and a TextMeshProUGUI and returns the text
        /// component.
        /// </summary>
        private static TextMeshProUGUI Text(GameObject parent, string name)
        {
            return GameData.Child(parent, name, typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        }
    }
}
