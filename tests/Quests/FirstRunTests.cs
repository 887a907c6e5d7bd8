/*
 * Plays a fresh install through QuestsGame and checks FirstRunService. The training biome comes
 * first, and dying before the first bonfire sends the game back to PreGameplay with no quests.
 * Reaching the bonfire ends the first run, so a restart opens the menu on the meadow. Other tests
 * check that a new training attempt clears the old board's enemies and that the user id survives a
 * restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Host;

namespace Zalvevex.Tests.Quests
{
    public class FirstRunTests
    {
        [Fact]
        public void AFreshInstallTrainsUntilTheFirstBonfireThenStartsInTheMenu()
        {
            Game game = QuestsGame.Fresh();
            var firstRun = game.Container.Resolve<FirstRunService>();
            Assert.Equal(GameState.PreGameplay, game.State);
            Assert.Same(game.Data.training, game.Contexts.meta.startingBiome.value);

            Assert.True(game.Play());
            game.Frames(1);
            TestGame.TapThroughTutorial(game);
            game.Frames(30);
            QuestsGame.KillPlayer(game);
            // The state leaves Gameplay once the death is handled, and up to 300 frames are
            // allowed for that.
            Assert.True(game.RunUntil(() => game.State != GameState.Gameplay, 300));
            Assert.Equal(GameState.PreGameplay, game.State);
            Assert.True(firstRun.IsFirstRun);
            Assert.Empty(QuestsGame.Quests(game));

            Assert.True(game.Play());
            game.Frames(30);
            // Made inactive so it is injected and placed on the player before its trigger can
            // fire.
            var bonfire = new GameObject("FirstBonfire");
            bonfire.SetActive(false);
            game.Container.Inject(GameData.Trigger(bonfire, typeof(FirstBonfireTriggerBehaviour)).GetComponent<FirstBonfireTriggerBehaviour>());
            QuestsGame.MoveOntoPlayer(game, bonfire);
            bonfire.SetActive(true);
            game.Frames(2);
            Assert.True(firstRun.BonfireVisitied);
            QuestsGame.KillPlayer(game);
            Assert.True(game.RunUntil(() => game.State != GameState.Gameplay, 300));
            Assert.NotEqual(GameState.PreGameplay, game.State);
            Assert.False(firstRun.IsFirstRun);

            game = Game.Start();
            Assert.Equal(GameState.MainMenu, game.State);
            Assert.Same(game.Data.meadow, game.Contexts.meta.startingBiome.value);
        }

        // The dead attempt's board is cleared, not left falling under the new one: none of its enemies stay.
        [Fact]
        public void ATrainingAttemptAfterADeathStartsWithNoneOfTheOldBoardsEnemies()
        {
            Game game = QuestsGame.Fresh();
            Assert.True(game.Play());
            game.Frames(1);
            TestGame.TapThroughTutorial(game);
            game.Frames(30);
            // Each enemy is kept with its creationIndex because Entitas reuses entity objects and
            // gives a reused one a new index. Only a still-enabled entity with the recorded index
            // is an old enemy.
            var enemies = game.Contexts.core.GetEntities().Where(e => e.isEnemy).Select(e => (e, e.creationIndex)).ToList();
            Assert.NotEmpty(enemies);

            QuestsGame.KillPlayer(game);
            Assert.True(game.RunUntil(() => game.State == GameState.PreGameplay, 300));
            Assert.True(game.Play());
            game.Frames(2);
            Assert.DoesNotContain(enemies, old => old.e.isEnabled && old.e.creationIndex == old.creationIndex);
        }

        [Fact]
        public void TheUserIdIsCreatedOnceAndKept()
        {
            Game game = QuestsGame.Fresh();
            string userId = game.Contexts.meta.userIdEntity.userId.value;
            Assert.True(System.Guid.TryParse(userId, out _));

            // A second Game.Start over the same storage must load the same id, not create a new
            // one.
            game = Game.Start();
            Assert.Equal(userId, game.Contexts.meta.userIdEntity.userId.value);
        }
    }
}
