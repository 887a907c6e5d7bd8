/*
 * Builds the game's root feature from a fixed list of systems, injects their dependencies and
 * initializes them once, then drives them every frame. Every system is constructed with the same
 * injected Contexts, so they all work on shared entities. Start seeds Unity's random generator
 * with a constant first, so random values drawn afterwards follow the same sequence on every run.
 */
using Zalvevex.Notifications;
using Zalvevex.RateUs;
using Zalvevex.Revive;
using UnityEngine;
using Zenject;
using Zalvevex.Quests;
using Zalvevex.Purchases;
using Zalvevex.Board;
using Zalvevex.Inventory;
using Zalvevex.Ads;
using Zalvevex.Common;
using Zalvevex.GameVersion;
using Zalvevex.GameCenter;

namespace Zalvevex
{
    public class GameController : MonoBehaviour
    {
        [Inject]
        private Contexts _contexts;

        [Inject]
        private DiContainer container;

        private InjectableFeature _systems;

        private void Start()
        {
            UnityEngine.Random.InitState(44);
            _systems = new InjectableFeature("Root system");
            CreateSystems(_contexts);
            InitializeSystems();
        }

        /// <summary>
        /// The list order is the sequence in which systems join the root feature. When adding a
        /// system, place it relative to the systems whose entities it reads or writes.
        /// </summary>
        private void CreateSystems(Contexts contexts)
        {
            _systems.Add(new GameVersionSystem(contexts));
            _systems.Add(new UserSystem(contexts));
            _systems.Add(new AnimationSystem(contexts));
            _systems.Add(new QualitySystem(contexts));
            _systems.Add(new GameStateSystem(contexts));
            _systems.Add(new TutorialSystem(contexts));
            _systems.Add(new RestartGameSystem(contexts));
            _systems.Add(new InputSystem(contexts));
            _systems.Add(new InventorySystem(contexts));
            _systems.Add(new InitialOfferSystem(contexts));
            _systems.Add(new DailyOffersSystem(contexts));
            _systems.Add(new GachaSystem(contexts));
            _systems.Add(new PlayerSystem(contexts));
            _systems.Add(new SkinsSystem(contexts));
            _systems.Add(new BoardSystem(contexts));
            _systems.Add(new EffectSystem(contexts));
            _systems.Add(new SpawnConditionSystem(contexts));
            _systems.Add(new CombatSystem(contexts));
            _systems.Add(new ExperienceSystem(contexts));
            _systems.Add(new CameraSystem(contexts));
            _systems.Add(new MovementSystem(contexts));
            _systems.Add(new ReviveSystem(contexts));
            _systems.Add(new FirstRunSystem(contexts));
            _systems.Add(new QuestsSystem(contexts));
            _systems.Add(new PurchasesSystem(contexts));
            _systems.Add(new TweenSystem(contexts));
            _systems.Add(new ActorSystem(contexts));
            _systems.Add(new TimerSystem(contexts));
            _systems.Add(new RoundSystem(contexts));
            _systems.Add(new AdsSystem(contexts));
            _systems.Add(new GameCenterSystem(contexts));
            _systems.Add(new NotificationSystem(contexts));
            _systems.Add(new RateUsSystem(contexts));
            _systems.Add(new SaveSystem(contexts));
            _systems.Add(new SoundsSystem(contexts));
            _systems.Add(new PrewarmAssetsSystem(contexts));
            _systems.Add(new AnalyticsSystem(contexts));
            _systems.Add(new DestroySystem(contexts));
        }

        private void InitializeSystems()
        {
            // Injection comes before Initialize so each system already holds its dependencies when
            // its initialization runs.
            _systems.IncjectSelfAndChildren(container);
            _systems.Initialize();
        }

        // Update is called once per frame
        void Update()
        {
            // Execute comes before Cleanup each frame, so cleanup work follows that frame's
            // execution.
            _systems.Execute();
            _systems.Cleanup();
        }
    }
}
