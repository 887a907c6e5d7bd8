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
            Assert.Equal(QuestsGame.Quests(game).Select(q => q.progress.value + "/" + q.questGoal.value).OrderBy(s => s),
                listed.Select(e => e.progressText.text).OrderBy(s => s));
            Assert.True(drawer.indicator.gameObject.activeSelf);

            Assert.True(Game.Press(drawer.button));
            game.Frames(60);
            Assert.False(drawer.indicator.gameObject.activeSelf);
            Assert.True(drawer.questsBG.gameObject.activeSelf);

            Assert.True(game.Play());
            game.Frames(60);
            Assert.False(drawer.questsBG.gameObject.activeSelf);
        }

        // The engine's part: the drawer of the main menu window, with its quest list and a list element prefab, injected.
        private static MainMenuQuestsBehaviour CreateDrawer(Game game)
        {
            GameObject element = game.Data.Prefab("QuestListElement", typeof(RectTransform), typeof(QuestListElementBase));
            var prefab = element.GetComponent<QuestListElementBase>();
            prefab.descriptionLabel = Text(element, "Description");
            prefab.progressText = Text(element, "Progress");
            prefab.progressBarCanvasGroup = GameData.Child(element, "Bar", typeof(RectTransform), typeof(CanvasGroup)).GetComponent<CanvasGroup>();
            prefab.progressBarFillImage = GameData.Child(element, "Fill", typeof(RectTransform), typeof(Image)).GetComponent<Image>();

            var go = new GameObject("QuestsDrawer");
            go.SetActive(false);
            go.transform.SetParent(game.PlayButton.transform.parent, false);
            var drawer = go.AddComponent<MainMenuQuestsBehaviour>();
            drawer.button = GameData.Child(go, "Button", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
            drawer.questsPanelContainer = GameData.Child(go, "Container", typeof(RectTransform)).GetComponent<RectTransform>();
            drawer.questsPanelContainer.sizeDelta = new Vector2(400, 600);
            GameObject list = GameData.Child(drawer.questsPanelContainer.gameObject, "List", typeof(RectTransform), typeof(QuestsPanelBehaviour));
            drawer.questsPanel = list.GetComponent<QuestsPanelBehaviour>();
            drawer.questsPanel.questPanelPrefab = element;
            drawer.questsPanel.showNextQuestLabel = false;
            drawer.questsPanel.questsContainer = list.transform;
            drawer.questsBG = GameData.Child(go, "Background", typeof(RectTransform)).transform;
            drawer.scrollImage = GameData.Child(go, "Scroll", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            drawer.scrollBgImage = GameData.Child(go, "ScrollBg", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            drawer.indicator = GameData.Child(go, "Badge", typeof(RectTransform)).transform;
            drawer.sequenceLength = 0.3f;
            drawer.showPanelSound = new AudioClip { name = "QuestsShow" };
            drawer.hidePanelSound = new AudioClip { name = "QuestsHide" };
            foreach (MonoBehaviour behaviour in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                game.Container.Inject(behaviour);
            }
            go.SetActive(true);
            return drawer;
        }

        private static TextMeshProUGUI Text(GameObject parent, string name)
        {
            return GameData.Child(parent, name, typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        }
    }
}
