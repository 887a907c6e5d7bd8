/*
 * Builds the game-over window as a tree of named UI objects under one root and returns the panels
 * and key cards as fields. Build is the only entry point. It makes the root window, then makes
 * each panel through Panel and fills it with cards through Card and the card helpers. Labels and
 * buttons are wired through Text and Button. Every helper creates its objects through
 * GameData.Child, and one card is found again by its name.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.GameOverNotifications;
using Zalvevex.GameOverNotifications.UI;
using Zalvevex.GameOverWindow;
using Zalvevex.Purchases;
using Zalvevex.UI;

namespace Zalvevex.Host
{
    // The core scene's game-over window: the flow, its five panels in order and their cards, each with the fields its
    // behaviour reads.
    public class GameOverScene
    {
        /// <summary>
        /// The window's root object; Build makes it first, and every panel is created beneath it.
        /// </summary>
        public GameObject root;
        public NotificationsPanelBehaviour notifications;
        public QuestsNotificationsPanelBehaviour quests;
        public GameOverInterstitialPanelBehaviour interstitial;
        public LevelUpPanelBehaviour levelUp;
        public RateUsPanelBehaviour rateUs;
        /// <summary>
        /// The score block sits inside the notifications panel; it is not a panel of its own.
        /// </summary>
        public GameOverScoreView score;
        public GameOverCoinsNotificationBehaviour coins;
        public GameOverFreeCoinsNotificationBehaviour freeCoins;
        public GameOverGachaNotificationBehaviour gacha;

        // The buttons that leave a panel for the next one.
        public Button[] ContinueButtons
        {
            // Reads the fields at call time and returns a fresh array on each call, so Build must
            // have run first or a null panel throws. The interstitial and rate-us panels have no
            // entry.
            get { return new[] { quests.continueButton, notifications.continueButton, levelUp.continueButton }; }
        }

        /// <summary>
        /// The data argument supplies the scene object factory and the free-coins shop item.
        /// </summary>
        public static GameOverScene Build(GameData data)
        {
            var scene = new GameOverScene { root = data.SceneObject("GameOver", typeof(RectTransform), typeof(GameStateWindow)) };
            // Ties the root window to the GameOver state through GameStateWindow.
            scene.root.GetComponent<GameStateWindow>().openOnState = GameState.GameOver;
            // The flow component lives on the root, but its panel list is filled only at the end,
            // once every panel exists.
            var flow = scene.root.AddComponent<GameOverWindowBehaviour>();
            flow.onExitDestinationState = GameState.MainMenu;

            // The notifications panel keeps its cards under a Cards child, which becomes
            // panelsContainer.
            scene.notifications = Panel<NotificationsPanelBehaviour>(scene.root, "Notifications");
            scene.notifications.continueButton = Button(scene.notifications.gameObject, "Continue", typeof(PoppingTween));
            scene.notifications.panelsContainer = GameData.Child(scene.notifications.gameObject, "Cards", typeof(RectTransform)).transform;
            scene.notifications.tweensInterval = 0.2f;
            scene.notifications.buttonTweenDelay = 0.3f;
            // The score block is a direct child of the panel, beside Cards, and is not one of the
            // cards.
            scene.score = GameData.Child(scene.notifications.gameObject, "Score", typeof(RectTransform), typeof(GameOverScoreView)).GetComponent<GameOverScoreView>();
            scene.score.backgroundTransform = GameData.Child(scene.score.gameObject, "Background", typeof(RectTransform)).transform;
            // Each Scored call yields a holder, a label and particles; for example, "Score" gives
            // ScoreHolder/Score/Particles.
            scene.score.score = Scored(scene.score.gameObject, "Score");
            scene.score.highScore = Scored(scene.score.gameObject, "HighScore");
            scene.score.rawExpGained = Scored(scene.score.gameObject, "RawExp");
            scene.score.bonusExpGained = Scored(scene.score.gameObject, "BonusExp");
            scene.score.sound = new AudioClip { name = "Score" };
            GameObject cards = scene.notifications.panelsContainer.gameObject;
            // Cards receives three quest cards, then the coins, free-coins, gacha, next-quest and
            // rate-us cards.
            QuestCards(cards);
            scene.coins = CoinsCard(cards);
            scene.freeCoins = Card<GameOverFreeCoinsNotificationBehaviour>(cards, "FreeCoins");
            // The free-coins button is created but not stored.
            Button(scene.freeCoins.gameObject, "Button");
            scene.freeCoins.GetComponent<ShopItemReference>().shopItem = data.freeCoins;
            scene.gacha = Card<GameOverGachaNotificationBehaviour>(cards, "Gacha");
            scene.gacha.collectButton = Button(scene.gacha.gameObject, "Collect");
            Card<NextQuestNotification>(cards, "NextQuest");
            // Find looks up the RateUs card by name among the direct children of Cards to host its
            // Rate button, so the name must match the one just passed to Card.
            Card<GameOverRateUsNotificationBehaviour>(cards, "RateUs").rateUsButton = Button(cards.transform.Find("RateUs").gameObject, "Rate");

            // The quests panel uses the same timings as notifications and gets its own separate
            // quest and coins cards.
            scene.quests = Panel<QuestsNotificationsPanelBehaviour>(scene.root, "Quests");
            scene.quests.continueButton = Button(scene.quests.gameObject, "Continue", typeof(PoppingTween));
            scene.quests.panelsContainer = GameData.Child(scene.quests.gameObject, "Cards", typeof(RectTransform)).transform;
            scene.quests.tweensInterval = 0.2f;
            scene.quests.buttonTweenDelay = 0.3f;
            QuestCards(scene.quests.panelsContainer.gameObject);
            // The return value is dropped, so scene.coins keeps the notifications panel's coins
            // card, not this one.
            CoinsCard(scene.quests.panelsContainer.gameObject);
            // The double-rewards and ring-of-wealth cards hang on the panel itself rather than
            // inside Cards.
            scene.quests.doubleRewardsButton = Card<GameOverQuestDoubleRewardsBehaviour>(scene.quests.gameObject, "DoubleRewards");
            scene.quests.doubleRewardsButton.doubleRewardsButton = Button(scene.quests.doubleRewardsButton.gameObject, "Button");
            // Both animation start points reuse the content transform that Card just set, so these
            // lines must follow the Card call.
            scene.quests.doubleRewardsButton.startAnimateExpPosition = scene.quests.doubleRewardsButton.content;
            scene.quests.doubleRewardsButton.startAnimateCurrencyPosition = scene.quests.doubleRewardsButton.content;
            scene.quests.ringOfWealthNotification = Card<GameOverNotificationBehaviour>(scene.quests.gameObject, "RingOfWealth");

            // The interstitial and rate-us panels are created bare, with no fields wired.
            scene.interstitial = Panel<GameOverInterstitialPanelBehaviour>(scene.root, "Interstitial");

            scene.levelUp = Panel<LevelUpPanelBehaviour>(scene.root, "LevelUp");
            scene.levelUp.levelLabel = Text(scene.levelUp.gameObject, "Level");
            scene.levelUp.continueButton = Button(scene.levelUp.gameObject, "Continue");
            scene.levelUp.shield = GameData.Child(scene.levelUp.gameObject, "Shield", typeof(RectTransform)).GetComponent<RectTransform>();
            scene.levelUp.rays1 = GameData.Child(scene.levelUp.gameObject, "Rays1", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
            scene.levelUp.rays2 = GameData.Child(scene.levelUp.gameObject, "Rays2", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
            // Sparks and stars are made with a ParticleSystem and no RectTransform, unlike the UI
            // parts.
            scene.levelUp._sparksBurst = GameData.Child(scene.levelUp.gameObject, "Sparks", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            scene.levelUp._starsBurst = GameData.Child(scene.levelUp.gameObject, "Stars", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            scene.levelUp._bounce = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
            scene.levelUp.delay = 0.2f;
            scene.levelUp.longSound = new AudioClip { name = "LevelUp" };
            scene.levelUp.shortSound = new AudioClip { name = "LevelUpShort" };

            scene.rateUs = Panel<RateUsPanelBehaviour>(scene.root, "RateUs");

            // This list, not the build order, sets the order of the flow: quests, notifications,
            // interstitial, level up, rate us.
            flow.panelsFlow = new List<GameOverPanelBehaviour> { scene.quests, scene.notifications, scene.interstitial, scene.levelUp, scene.rateUs };
            return scene;
        }

        // A panel window, closed until the flow shows it.
        private static T Panel<T>(GameObject root, string name) where T : GameOverPanelBehaviour
        {
            // The panel object gets a RectTransform and the behaviour T, and the typed component
            // is read back from it.
            var panel = GameData.Child(root, name, typeof(RectTransform), typeof(T)).GetComponent<T>();
            // CanvasGroup is not among the listed types, so it must already be on the object for
            // alpha to be set.
            panel.GetComponent<CanvasGroup>().alpha = 0f;
            return panel;
        }

        /// <summary>
        /// Makes a card with behaviour T under parent and gives it a Content child, stored as
        /// content, which later wiring reads.
        /// </summary>
        private static T Card<T>(GameObject parent, string name) where T : GameOverNotificationBehaviour
        {
            var card = GameData.Child(parent, name, typeof(RectTransform), typeof(T)).GetComponent<T>();
            card.content = GameData.Child(card.gameObject, "Content", typeof(RectTransform)).transform;
            return card;
        }

        private static void QuestCards(GameObject parent)
        {
            // Exactly three cards, named Quest0, Quest1 and Quest2.
            for (int i = 0; i < 3; i++)
            {
                var card = Card<GameOverQuestNotificationBehaviour>(parent, "Quest" + i);
                card.questDescriptionLabel = Text(card.gameObject, "Description");
                // The Exp and Gold labels also get a PoppingTween; the description and progress
                // text do not.
                card.expRewardLabel = Text(card.gameObject, "Exp", typeof(PoppingTween));
                card.goldRewardLabel = Text(card.gameObject, "Gold", typeof(PoppingTween));
                card.progressBar = GameData.Child(card.gameObject, "Progress", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
                card.progressText = Text(card.gameObject, "ProgressText");
            }
        }

        /// <summary>
        /// Coins card with its count label, double button and Ring object; Ring is kept as a
        /// GameObject, not as a component.
        /// </summary>
        private static GameOverCoinsNotificationBehaviour CoinsCard(GameObject parent)
        {
            var card = Card<GameOverCoinsNotificationBehaviour>(parent, "Coins");
            card.coinsText = Text(card.gameObject, "Coins");
            card.doubleCoinsButton = Button(card.gameObject, "Double");
            card.ring = GameData.Child(card.gameObject, "Ring", typeof(RectTransform));
            return card;
        }

        // A label in its own holder, with the particles it plays.
        private static TextMeshProUGUI Scored(GameObject parent, string name)
        {
            TextMeshProUGUI label = Text(GameData.Child(parent, name + "Holder", typeof(RectTransform)), name);
            // The particles hang under the label itself, not under the holder, and the object is
            // not kept.
            GameData.Child(label.gameObject, "Particles", typeof(ParticleSystem));
            return label;
        }

        /// <summary>
        /// Adds a label under parent; each type in more is then added to the label's object in
        /// order, and none are added when more is empty.
        /// </summary>
        private static TextMeshProUGUI Text(GameObject parent, string name, params Type[] more)
        {
            var label = GameData.Child(parent, name, typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            foreach (Type type in more)
            {
                label.gameObject.AddComponent(type);
            }
            return label;
        }

        /// <summary>
        /// Works like Text but with a Button component; the continue buttons on the two card panels
        /// pass PoppingTween through more.
        /// </summary>
        private static Button Button(GameObject parent, string name, params Type[] more)
        {
            var button = GameData.Child(parent, name, typeof(RectTransform), typeof(Button)).GetComponent<Button>();
            foreach (Type type in more)
            {
                button.gameObject.AddComponent(type);
            }
            return button;
        }
    }
}
