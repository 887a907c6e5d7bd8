using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.Host
{
    // The game started as `dotnet run --project host` starts it: boot, a run to its end, and the next start.
    public class StartTests : IDisposable
    {
        public StartTests()
        {
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", Path.Combine(Path.GetTempPath(), "zalvevex-host-" + Guid.NewGuid().ToString("N")));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", null);
        }

        // Jobs 1 to 4: the first run is played to its first bonfire, which ends it; the next death leads through game over
        // to the menu, and the next start opens there.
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
            TilesEntity bonfire = null;
            Assert.True(pilot.Run(() => (bonfire = game.Contexts.tiles.GetEntities().FirstOrDefault(t =>
                t.hasTilesetInstance && t.tilesetInstance.tileset == game.Data.firstBonfireTileset)) != null, 1200));
            Assert.Same(game.Data.training, game.Contexts.meta.currentBiome.value);
            Vector3 at = bonfire.tilesetInstance.origin + new Vector3(1f, 0f, 1f);
            Assert.True(pilot.WalkTo((int)at.x, (int)at.z, 1200));
            game.Frames(2);
            Assert.True(game.Container.Resolve<FirstRunService>().BonfireVisitied);

            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 7200));
            Assert.True(game.ContinueToMenu());

            CloudSaveManager.CompleteSyncFromCloud();
            game.Frames(1);
            Assert.True(game.RestartRequested);

            Game next = Game.Start();
            Assert.Equal(GameState.MainMenu, next.State);
            Assert.Equal(1, next.Contexts.meta.roundsFinished.value);
        }
    }
}
