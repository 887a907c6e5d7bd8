using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.Host
{
    // The game started as `dotnet run --project host` starts it: boot, a run to its end, and the next start.
    public class StartTests : IDisposable
    {
        public StartTests()
        {
            // Each test gets its own data folder; Dispose clears the variable.
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", Path.Combine(Path.GetTempPath(), "zalvevex-host-" + Guid.NewGuid().ToString("N")));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", null);
        }

        // Jobs 1 to 4: a training attempt dies as a step begins, after its first bonfire was placed; the next attempt
        // places it again and is played to it, which ends the first run and unlocks the first biome; the next death leads
        // through game over to the menu, and the next start opens there, asking for no starting biome.
        [Fact]
        public void TheFirstRunIsPlayedToItsBonfireThenEndsInTheMenuAndTheNextStartOpensThere()
        {
            Game game = Game.Start();
            Assert.Equal(GameState.PreGameplay, game.State);
            Assert.True(Game.IsShown(game.StartButton));

            Assert.True(game.Play());
            game.Frames(1);
            TestGame.TapThroughTutorial(game);
            var pilot = new Pilot(game);
            CoreEntity player = game.Contexts.core.playerEntity;
            Assert.True(pilot.Run(() => FirstBonfire(game) != null, 1200));
            // Every step adds one to x or y, so x + y counts the steps taken.
            int steps = player.tileCoords.x + player.tileCoords.y;
            Assert.True(pilot.Run(() => player.tileCoords.x + player.tileCoords.y == steps + 2, 120));
            // The kill comes two steps after the bonfire appeared.
            player.ReplaceKilled(game.Data.fallDamage); // a fall as the second step after the bonfire's placing begins
            Assert.True(game.RunUntil(() => game.State == GameState.PreGameplay && Game.IsShown(game.StartButton), 600));
            Assert.True(game.Play());
            // The new attempt starts with no bonfire placed; it has to be placed again.
            Assert.True(game.RunUntil(() => game.State == GameState.Gameplay && FirstBonfire(game) == null, 60));

            TilesEntity bonfire = null;
            Assert.True(pilot.Run(() => (bonfire = FirstBonfire(game)) != null, 1200));
            Assert.Same(game.Data.training, game.Contexts.meta.currentBiome.value);
            // The tile one right and one forward of the tileset's origin, which the runner must
            // step on.
            Vector3 at = bonfire.tilesetInstance.origin + new Vector3(1f, 0f, 1f);
            Assert.True(pilot.WalkTo((int)at.x, (int)at.z, 1200));
            game.Frames(2);
            Assert.True(game.Container.Resolve<FirstRunService>().BonfireVisitied);
            Assert.True(game.Container.Resolve<BiomeService>().IsUnlocked(game.Data.meadow));

            // Left unsteered, the runner dies and the run reaches game over.
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 7200));
            Assert.True(game.ContinueToMenu());

            // Completing the cloud sync is what requests the restart.
            CloudSaveManager.CompleteSyncFromCloud();
            game.Frames(1);
            Assert.True(game.RestartRequested);

            Game next = null;
            string printed = TestGame.Printed(() =>
            {
                next = Game.Start();
                next.Frames(60);
            });
            Assert.Equal(GameState.MainMenu, next.State);
            Assert.Equal(1, next.Contexts.meta.roundsFinished.value);
            Assert.Same(next.Data.meadow, next.Contexts.meta.startingBiome.value);
            // The first starting biome is logged once at the start; no request to change it follows.
            Assert.Equal(2, printed.Split("[Answers] biome_equipped").Length);
        }

        private static TilesEntity FirstBonfire(Game game)
        {
            return game.Contexts.tiles.GetEntities().FirstOrDefault(t =>
                t.hasTilesetInstance && t.tilesetInstance.tileset == game.Data.firstBonfireTileset);
        }
    }
}
