/*
 * Builds only what saving needs: a container with the storage and save installers, and a root
 * feature holding SaveSystem. Storage is redirected to a temporary folder through the
 * ZALVEVEX_DATA environment variable.
 */
using System;
using System.IO;
using Xunit;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Tests.Core
{
    public class SaveTests
    {
        [Fact]
        public void AStateChangeSavesStorageThatANewStartReads()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-save-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", folder);
            try
            {
                var contexts = new Contexts();
                var container = new DiContainer();
                container.BindInstance(contexts);
                StorageInstaller.Install(container);
                SaveInstaller.Install(container);
                var root = new InjectableFeature("Root system");
                root.Add(new SaveSystem(contexts));
                root.IncjectSelfAndChildren(container);
                root.Initialize();

                container.Resolve<IStorageService>().SetInt("tbs.startingGameState", (int)GameState.Gameplay);
                // Moving from None to MainMenu is the state change expected to raise a save
                // request.
                contexts.meta.SetGameState(GameState.None, GameState.MainMenu);
                root.Execute();
                // Two Executes give the system a pass in which to act on the request, after which
                // the flag must be cleared.
                root.Execute();

                Assert.False(contexts.meta.flagSaveRequest);
                // A new StorageService reads the value back, so it was persisted to the folder
                // rather than only held in memory.
                Assert.Equal((int)GameState.Gameplay, new StorageService().GetInt("tbs.startingGameState", 0));
            }
            finally
            {
                // This runs even when an assertion fails, so later tests do not write into this
                // folder.
                Environment.SetEnvironmentVariable("ZALVEVEX_DATA", null);
            }
        }
    }
}
