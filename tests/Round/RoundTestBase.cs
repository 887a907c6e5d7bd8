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
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own save folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "zalvevex-round-" + Guid.NewGuid().ToString("N"));

        // A returning player: the save says the first run (whose deaths only restart the training) is over.
        protected Game StartGame()
        {
            return TestGame.ReturningPlayer(_folder);
        }

        protected static Game Playing(Game game)
        {
            // RunUntil is tried only if Play was accepted.
            if (!game.Play() || !game.RunUntil(() => game.State == GameState.Gameplay, 120))
            {
                throw new InvalidOperationException("The run did not start");
            }
            return game;
        }

        protected static void Die(Game game, int level)
        {
            CoreEntity player = game.Contexts.core.playerEntity;
            // The level is set before the kill, since the run's end records it as the score.
            player.ReplaceLevel(new SecureInt(level));
            player.ReplaceKilled(game.Data.fallDamage);
        }

        // The first granted quest reaches its goal, as if played.
        protected static void CompleteAQuest(Game game)
        {
            // Throws if no quest has been granted.
            MetaEntity quest = Quests.QuestsGame.Quests(game)[0];
            quest.ReplaceProgress(quest.questGoal.value);
        }

        public void Dispose()
        {
            // Called after each test, through IDisposable.
            TestGame.Forget(_folder);
        }
    }
}
