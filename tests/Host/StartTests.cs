using System;
using System.IO;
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

        [Fact]
        public void ARunBeginsAndEndsInTheMenuAndTheNextStartReadsWhatWasSaved()
        {
            Game game = Game.Start();
            Assert.Equal(GameState.PreGameplay, game.State);
            Assert.True(Game.IsShown(game.StartButton));

            Assert.True(game.Play());
            Assert.True(game.RunUntil(() => game.Contexts.core.playerEntity.position.value.z >= 1f, 120));

            GameObject bonfire = game.Container.Resolve<ObjectPoolService>().Create(game.Data.firstBonfireTile.prefab);
            bonfire.transform.position = game.Contexts.core.playerEntity.position.value;
            game.Frames(1);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 3600));
            Assert.True(game.RunUntil(() => Game.Press(game.ContinueButton), 60));
            Assert.True(game.RunUntil(() => Game.IsShown(game.PlayButton), 10));

            CloudSaveManager.CompleteSyncFromCloud();
            game.Frames(1);
            Assert.True(game.RestartRequested);

            Game next = Game.Start();
            Assert.Equal(GameState.MainMenu, next.State);
            Assert.Equal(1, next.Contexts.meta.roundsFinished.value);
        }
    }
}
