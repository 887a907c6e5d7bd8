using System;
using System.IO;
using UnityEngine;
using Zalvevex.Common;
using Zalvevex.Host;
using Object = UnityEngine.Object;

namespace Zalvevex.Tests.Round
{
    // A started game over a fresh save folder; the engine's part for scene objects the test adds.
    public abstract class RoundTestBase : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "zalvevex-round-" + Guid.NewGuid().ToString("N"));

        // A returning player: the save says the first run (whose deaths only restart the training) is over.
        protected Game StartGame()
        {
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", _folder);
            var save = new StorageService();
            save.SetBool("FIRST_RUN_FINISHED", false);
            save.SetInt("tbs.startingGameState", (int)GameState.MainMenu);
            save.SaveImmiediate();
            return Game.Start();
        }

        protected static Game Playing(Game game)
        {
            if (!game.Play() || !game.RunUntil(() => game.State == GameState.Gameplay, 120))
            {
                throw new InvalidOperationException("The run did not start");
            }
            return game;
        }

        // What Zenject's SceneContext does for a scene object: inject its behaviours, then let it awake.
        protected static void Activate(Game game, GameObject root)
        {
            foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
            {
                game.Container.Inject(behaviour);
            }
            root.SetActive(true);
        }

        protected static GameObject Root(string name)
        {
            var root = new GameObject(name);
            root.SetActive(false);
            return root;
        }

        // Puts the full game-over window in place of the host's bare one (which leaves GameOver at once).
        protected static GameOverScene GameOverWindow(Game game)
        {
            GameObject bare = GameObject.Find("GameOver");
            game.Container.Resolve<GameStateService>().RemoveGameStateListener(bare.GetComponent<GameStateWindow>());
            Object.Destroy(bare);
            GameOverScene scene = GameOverScene.Build(game.Data);
            Activate(game, scene.root);
            return scene;
        }

        protected static void Die(Game game, int level)
        {
            CoreEntity player = game.Contexts.core.playerEntity;
            player.ReplaceLevel(new SecureInt(level));
            player.ReplaceKilled(game.Data.fallDamage);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", null);
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }
    }
}
