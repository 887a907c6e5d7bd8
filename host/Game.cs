/*
 * Runs the game headless for the host program and for tests. Start resets the engine, makes fresh
 * Contexts and a fresh container, and installs GameData. It then builds the controller, the core
 * scene and the boot in code, queues every MonoBehaviour for injection, resolves the container's
 * roots and only then activates the objects, so injection lands before Awake. Frames and RunUntil
 * advance the engine in fixed steps of 1/60 s. Tap, Play and ContinueToMenu stand in for touches
 * by clicking the same UI components the screens show, and the static _current makes sure only the
 * latest game receives restart requests.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zalvevex.Actor;
using Zalvevex.Combat;
using Zalvevex.Common.GUI;
using Zalvevex.GameInput;
using Zalvevex.GameOverNotifications;
using Zalvevex.GameOverNotifications.UI;
using Zalvevex.GameOverWindow;
using Zalvevex.Player;
using Zalvevex.Revive;
using Zalvevex.Tutorial;
using Zalvevex.UI;
using Zenject;

namespace Zalvevex.Host
{
    // The engine's part of a start: one container with every installer, the core scene's objects (injected before
    // their Awake, as Zenject's SceneContext does), a GameController and a BootStrapper; then the frame loop.
    public class Game : IGameStateListener
    {
        /// <summary>
        /// The step that Frames and RunUntil pass to the engine; Program also paces its sleeps by
        /// it, so 1/60 gives 60 frames a second.
        /// </summary>
        public const float FrameTime = 1f / 60f;

        /// <summary>
        /// A new container is made on each Start and also handed to ProjectContext, so code
        /// resolving through the project context gets this game's bindings.
        /// </summary>
        public DiContainer Container { get; private set; }
        public Contexts Contexts { get; private set; }
        public GameData Data { get; private set; }

        public GameStateButton PlayButton { get; private set; }
        public GameStateButton StartButton { get; private set; }
        public TapButton TapArea { get; private set; }
        public GameOverScene GameOver { get; private set; }
        public ModalWindow Modal { get; private set; }
        public DialogWindow Dialog { get; private set; }

        /// <summary>
        /// Reads through GameOver on each call, so it returns whatever continue button that panel
        /// holds at the time.
        /// </summary>
        public Button ContinueButton
        {
            get { return GameOver.notifications.continueButton; }
        }

        /// <summary>
        /// The latest started game; Start removes this game's OnRestart handler before subscribing
        /// the new one, so a replaced game no longer sets its flag.
        /// </summary>
        private static Game _current;
        /// <summary>
        /// The boot root; Start waits until the object reads as false through Unity's object bool
        /// check, which happens once it is destroyed.
        /// </summary>
        private GameObject _boot;

        // Set when the game asks to restart (GameRestartService.GameRestart, after a cloud-save sync); the start
        // that follows plays the engine's part of a restart: the scenes load again and read the synced storage.
        public bool RestartRequested { get; private set; }

        /// <summary>
        /// Reads None until the meta context has a game state component, and Start's wait depends
        /// on that.
        /// </summary>
        public GameState State
        {
            get { return Contexts.meta.hasGameState ? Contexts.meta.gameState.current : GameState.None; }
        }

        // Unity runs the Start of every object of the first frame in scene order: the GameController comes first, so the
        // root Initialize (meta state None, the BootStrapper.BootDone subscription) precedes the windows' Start and the
        // boot, which raises BootDone 0.1 s later.
        // A test may shape the data (`shape`) before the game installs it.
        public static Game Start(Action<GameData> shape = null)
        {
            Engine.Reset();
            // Replaces the shared contexts, so systems that read Contexts.sharedInstance see only
            // this game's entities.
            Contexts.sharedInstance = new Contexts();
            var game = new Game { Contexts = Contexts.sharedInstance, Container = new DiContainer(), Data = GameData.Create() };
            shape?.Invoke(game.Data);
            // On a restart the previous game is still subscribed, so its handler is removed first
            // and only one OnRestart stays attached.
            if (_current != null)
            {
                GameRestartService.GameRestart.Remove(_current.OnRestart);
            }
            _current = game;
            GameRestartService.GameRestart.Add(game.OnRestart);
            ProjectContext.Instance.Container = game.Container;
            game.Data.Install(game.Container);
            // Created inactive so that its Awake cannot run before injection; the SetActive(true)
            // call below is what starts it.
            var controller = new GameObject("GameController");
            controller.SetActive(false);
            controller.AddComponent<GameController>();
            game.BuildCoreScene();
            // Inject only queues the components; the queued injections run during ResolveRoots
            // below, before either object is activated.
            game.Inject(controller);
            game.Inject(game.Data.scene);
            game.Container.ResolveRoots();
            // Registers this game as a state listener, so StateChanged logs each transition.
            game.Container.Resolve<GameStateService>().AddGameStateListener(game);
            controller.SetActive(true);
            game.Data.scene.SetActive(true);
            game.BuildBoot();
            // 600 frames is ten seconds at 1/60 s; if the boot has not been destroyed and a game
            // state set by then, Start throws.
            if (!game.RunUntil(() => !game._boot && game.State != GameState.None, 600))
            {
                throw new InvalidOperationException("The boot did not finish");
            }
            return game;
        }

        /// <summary>
        /// Advances n fixed steps; an n of zero or less runs no frame.
        /// </summary>
        public void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Engine.Frame(FrameTime);
            }
        }

        /// <summary>
        /// Checks the condition before each frame, so a condition that is already true costs no
        /// frame, and checks once more after the last frame; for example, maxFrames 2 gives at most
        /// two frames and three checks.
        /// </summary>
        public bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition())
                {
                    return true;
                }
                Engine.Frame(FrameTime);
            }
            return condition();
        }

        // A touch: on the tutorial dialog when it shows, else on the tap area, which only the open gameplay screen shows.
        public bool Tap()
        {
            // The dialog counts as showing while its canvas group is not fully transparent, and it
            // takes the touch ahead of the tap area.
            if (Dialog.GetComponent<CanvasGroup>().alpha > 0f)
            {
                Dialog.tapButton.OnPointerClick(new PointerEventData());
                return true;
            }
            if (!IsShown(TapArea))
            {
                return false;
            }
            TapArea.OnPointerDown(new PointerEventData());
            return true;
        }

        // The main menu's play button (to PreGameplay), then the start button of the screen it opens (to Gameplay);
        // on the PreGameplay screen (the first run starts there) only the start button; on the game-over screen it
        // first continues to the main menu.
        public bool Play()
        {
            // From game over it first walks back to the menu; if that fails, nothing is pressed.
            if (State == GameState.GameOver && !ContinueToMenu())
            {
                return false;
            }
            // Skips the play button when the start button already shows; otherwise it presses play
            // and waits up to 120 frames (two seconds) for the start button.
            if (!IsShown(StartButton) && (!Press(PlayButton) || !RunUntil(() => IsShown(StartButton), 120)))
            {
                return false;
            }
            return Press(StartButton);
        }

        // Goes on through the game-over panels to the main menu, taking no offer: each panel's continue button once it
        // has popped in, and "later" on the rate-us prompt.
        public bool ContinueToMenu()
        {
            return RunUntil(() =>
            {
                // The rate-us prompt is answered with REMIND on every checked frame while its
                // window is active.
                if (GameOver.rateUs.GetComponent<Window>().IsActive)
                {
                    AndroidRateUsPopUp.Press(MessageState.REMIND);
                }
                // A continue button is pressed only when it is interactable, scaled to full size
                // on x and shown; the first one that matches is taken on each frame.
                Button next = GameOver.ContinueButtons.FirstOrDefault(b => b.interactable && b.transform.localScale.x >= 1f && IsShown(b));
                if (next != null)
                {
                    Press(next);
                }
                // Done once the main menu's play button shows; 3600 frames is one minute at 60
                // frames a second.
                return IsShown(PlayButton);
            }, 3600);
        }

        /// <summary>
        /// Clicks through the Button component on the same object, and returns false without
        /// clicking when the element is not shown.
        /// </summary>
        public static bool Press(Component button)
        {
            if (!IsShown(button))
            {
                return false;
            }
            button.GetComponent<Button>().OnPointerClick(new PointerEventData());
            return true;
        }

        public static bool IsShown(Component element)
        {
            // GetComponentInParent also finds a Window on the element itself, so a window's own
            // buttons depend on that window being active.
            var window = element.GetComponentInParent<Window>();
            return element.gameObject.activeInHierarchy && (window == null || window.IsActive);
        }

        /// <summary>
        /// Only sets a flag; Program checks it after each frame and starts a new game.
        /// </summary>
        private void OnRestart()
        {
            RestartRequested = true;
        }

        public void StateChanged(GameState prev, GameState current)
        {
            // Logs only real transitions and ignores a state repeated onto itself.
            if (prev != current)
            {
                Console.WriteLine("[Game] state " + prev + " -> " + current);
            }
        }

        private void BuildCoreScene()
        {
            // The player gets a 0.5 by 2 by 0.5 box collider and a Skin child, which becomes the
            // skin behaviour's parent.
            GameObject player = Tagged("Player", "Player", typeof(ActorBehaviour), typeof(SkinBehaviour), typeof(PlayerAnimationBehaviour), typeof(BoxCollider), typeof(Rigidbody));
            player.GetComponent<BoxCollider>().size = new Vector3(0.5f, 2f, 0.5f);
            player.GetComponent<SkinBehaviour>().skinParent = GameData.Child(player, "Skin").transform;
            Tagged("CameraTarget", "CameraTarget", typeof(ActorBehaviour));
            GameObject level = Tagged("PlayerLevel", "PlayerLevelDisplay", typeof(RectTransform), typeof(ActorBehaviour), typeof(CanvasGroup), typeof(LevelBehaviour));
            level.GetComponent<LevelBehaviour>().label = Text(level, "Label");
            Tagged("MainCamera", "MainCamera", typeof(Camera), typeof(CombatCameraBehaviour));
            Data.SceneObject("UIParticlesCamera", typeof(Camera));
            // The fall-damage neutralizer takes its damage type from the data and the prefab to
            // spawn from one built here.
            var neutralizeFall = Data.SceneObject("NeutralizeFall", typeof(NeutralizeDamageBehaviour)).GetComponent<NeutralizeDamageBehaviour>();
            neutralizeFall._damageType = Data.fallDamage;
            neutralizeFall._neutralizationObjectPrefab = Data.Prefab("FallNeutralizer", typeof(FallDamageNeutralizer));

            // Each state window opens on its own state, and the button inside moves to the next
            // state: MainMenu to PreGameplay, then PreGameplay to Gameplay.
            GameObject menu = StateWindow("MainMenu", GameState.MainMenu);
            PlayButton = StateButton(menu, "PlayButton", GameState.PreGameplay);
            GameObject preGameplay = StateWindow("PreGameplay", GameState.PreGameplay);
            StartButton = StateButton(preGameplay, "StartButton", GameState.Gameplay);
            GameObject hud = StateWindow("Gameplay", GameState.Gameplay);
            // The tap area sits under the Gameplay window, so IsShown makes Tap fail outside
            // gameplay.
            TapArea = GameData.Child(hud, "TapArea", typeof(RectTransform), typeof(TapButton)).GetComponent<TapButton>();

            // The revive window opens when the revive state reaches ModalDisplayed; its request
            // buttons are children, and the biome progress view gets both a label and a fill.
            GameObject revive = Data.SceneObject("Revive", typeof(RectTransform), typeof(Window), typeof(ReviveStateWindow), typeof(ReviveModalView));
            revive.GetComponent<ReviveStateWindow>().openOnState = ReviveState.ModalDisplayed;
            revive.GetComponent<ReviveModalView>().countdownText = Text(revive, "Countdown");
            GameData.Child(revive, "AdButton", typeof(RectTransform), typeof(ReviveAdRequestButton));
            Text(GameData.Child(revive, "PayButton", typeof(RectTransform), typeof(RevivePayRequestButton)), "Label");
            GameData.Child(revive, "FreeButton", typeof(RectTransform), typeof(ReviveFreeRequestButton));
            GameData.Child(revive, "RejectButton", typeof(RectTransform), typeof(Button), typeof(ReviveRejectButton));
            GameObject progress = GameData.Child(revive, "Progress", typeof(RectTransform), typeof(ReviveBiomeProgressView));
            progress.GetComponent<ReviveBiomeProgressView>().label = Text(progress, "Label");
            progress.GetComponent<ReviveBiomeProgressView>().fill = GameData.Child(progress, "Fill", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            revive.GetComponent<ReviveStateWindow>().progress = progress.GetComponent<ReviveBiomeProgressView>();

            // The game-over screen is built from the same data, and ContinueToMenu walks its
            // continue buttons.
            GameOver = GameOverScene.Build(Data);
            BuildModal();
            // The tutorial dialog; Tap reads its canvas group's alpha to decide whether it is
            // showing.
            GameObject dialog = Data.SceneObject("TutorialDialog", typeof(DialogWindow));
            Dialog = dialog.GetComponent<DialogWindow>();
            Dialog.text = Text(dialog, "Text");
            Dialog.tapButton = GameData.Child(dialog, "TapButton", typeof(RectTransform), typeof(Button)).GetComponent<Button>();
        }

        // The modal window under its ModalWindowRoot, with a prefab for its buttons.
        private void BuildModal()
        {
            GameObject root = Data.SceneObject("Modals", typeof(RectTransform), typeof(ModalWindowRoot));
            GameObject window = GameData.Child(root, "Modal", typeof(RectTransform), typeof(CanvasGroup), typeof(ModalWindow));
            Modal = window.GetComponent<ModalWindow>();
            Modal.bgButton = GameData.Child(window, "Background", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
            GameObject panel = GameData.Child(window, "Panel", typeof(RectTransform));
            Modal.icon = GameData.Child(panel, "Icon", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            Modal.headerText = Text(panel, "Header");
            Modal.closeButton = GameData.Child(panel, "Close", typeof(RectTransform), typeof(CanvasGroup), typeof(Image), typeof(Button), typeof(HardwareButton)).GetComponent<CanvasGroup>();
            Modal.imageLayout = GameData.Child(panel, "ImageLayout", typeof(RectTransform), typeof(HorizontalLayoutGroup));
            Modal.image = GameData.Child(Modal.imageLayout, "Image", typeof(RectTransform), typeof(Image));
            Modal.rawImage = GameData.Child(Modal.imageLayout, "RawImage", typeof(RectTransform), typeof(RawImage));
            Modal.textRight = Text(Modal.imageLayout, "TextRight").gameObject;
            Modal.textBottom = Text(panel, "TextBottom").gameObject;
            Modal.buttonsPanel = GameData.Child(panel, "Buttons", typeof(RectTransform));
            // The prefab gets an Image child and a Label text below.
            Modal.buttonPrefab = Data.Prefab("ModalButton", typeof(RectTransform), typeof(Image), typeof(Button), typeof(HardwareButton), typeof(UIButtonSound));
            GameData.Child(Modal.buttonPrefab, "Image", typeof(RectTransform), typeof(Image));
            Text(Modal.buttonPrefab, "Label");
            // The modal window starts invisible at alpha zero.
            window.GetComponent<CanvasGroup>().alpha = 0f;
        }

        // The boot scene: BootStrapper with its loading bar and tip; it "loads" the core scene and raises BootDone.
        private void BuildBoot()
        {
            // The boot is built inactive, with coreScene naming the data's scene, then injected
            // and activated only after its children exist.
            _boot = new GameObject("Boot");
            _boot.SetActive(false);
            _boot.AddComponent<BootStrapper>().coreScene = Data.scene.name;
            // An empty array rather than null, so the boot lists no extra scenes.
            _boot.GetComponent<BootStrapper>().additionalScenes = new string[0];
            GameObject canvas = GameData.Child(_boot, "Canvas", typeof(RectTransform), typeof(CanvasGroup));
            _boot.AddComponent<BootLoadingBehaviour>().fill = GameData.Child(canvas, "Fill", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            GameData.Child(canvas, "Tip", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(LoadingTip));
            Inject(_boot);
            _boot.SetActive(true);
        }

        private void Inject(GameObject root)
        {
            // Includes inactive children (true), since every object here is still inactive when it
            // is injected.
            foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
            {
                Container.QueueForInject(behaviour);
            }
        }

        private GameObject Tagged(string name, string tag, params Type[] components)
        {
            GameObject go = Data.SceneObject(name, components);
            go.tag = tag;
            return go;
        }

        private GameObject StateWindow(string name, GameState state)
        {
            GameObject window = Data.SceneObject(name, typeof(RectTransform), typeof(Window), typeof(GameStateWindow));
            window.GetComponent<GameStateWindow>().openOnState = state;
            return window;
        }

        private static GameStateButton StateButton(GameObject window, string name, GameState destination)
        {
            GameObject button = GameData.Child(window, name, typeof(RectTransform), typeof(GameStateButton));
            button.GetComponent<GameStateButton>().destinationState = destination;
            return button.GetComponent<GameStateButton>();
        }

        /// <summary>
        /// Each text is a TextMeshProUGUI child with its own RectTransform.
        /// </summary>
        private static TextMeshProUGUI Text(GameObject parent, string name)
        {
            return GameData.Child(parent, name, typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        }
    }
}
