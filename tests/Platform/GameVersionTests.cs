using System;
using UnityEngine;
using Xunit;
using Zalvevex.GameVersion;

namespace Zalvevex.Tests.Platform
{
    public class GameVersionTests
    {
        [Fact]
        public void AVersionBelowTheRemotePreviousOneShowsTheForceUpdatePopupThatOpensTheStore()
        {
            // 1.2.0 is below the remote previous version 1.3.0, so the game is unsupported and the
            // popup shows once.
            Started("1.3.0", rig =>
            {
                Assert.Single(rig.Printed("[NativePopup] message"));

                AndroidMessage.Press();

                // The store link is built from the application identifier.
                Assert.Contains("[Application] open market://details?id=" + Application.identifier, rig.Printed("[Application]"));
            });
        }

        // A remote previous version written with fewer parts than the game's is compared as far as it goes.
        [Fact]
        public void AVersionEqualToAShorterRemotePreviousOneIsSupported()
        {
            Started("1.2", rig =>
            {
                // "1.2" and "1.2.0" compare as equal.
                Assert.True(rig.Contexts.meta.gameVersionEntity.isGameVersionSupported.value);
                Assert.Empty(rig.Printed("[NativePopup] message"));
            });
        }

        // The game at 1.2.0, the remote newest version 1.4.0 and the given previous one, one frame after the start.
        private static void Started(string previousVersion, Action<Rig> check)
        {
            using var rig = new Rig();
            // Set before the system starts, so its first frame sees these values.
            Application.version = "1.2.0";
            RemoteSettings.Set("newestGameVersion", "1.4.0");
            RemoteSettings.Set("previousGameVersion", previousVersion);
            // Application.version and RemoteSettings are shared by every later test, so they are
            // reset even when the check fails.
            try
            {
                rig.Start(new GameVersionSystem(rig.Contexts));
                rig.Frame();
                check(rig);
            }
            finally
            {
                Application.version = "1.0.0";
                RemoteSettings.Set("newestGameVersion", null);
                RemoteSettings.Set("previousGameVersion", null);
            }
        }
    }
}
