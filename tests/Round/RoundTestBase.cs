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
            return TestGame.ReturningPlayer(_folder);
        }

        protected static Game Playing(Game game)
        {
            if (!game.Play() || !game.RunUntil(() => game.State == GameState.Gameplay, 120))
            {
                throw new InvalidOperationException("The run did not start");
            }
            return game;
        }

        // Puts the full game-over window in place of the host's bare one (which leaves GameOver at once).
        protected static GameOverScene GameOverWindow(Game game)
        {
            GameObject bare = GameObject.Find("GameOver");
            game.Container.Resolve<GameStateService>().RemoveGameStateListener(bare.GetComponent<GameStateWindow>());
            Object.Destroy(bare);
            GameOverScene scene = GameOverScene.Build(game.Data);
            TestGame.Activate(game, scene.root);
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
            TestGame.Forget(_folder);
        }
    }
}
