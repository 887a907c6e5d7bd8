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
            using var rig = new Rig();
            Application.version = "1.2.0";
            RemoteSettings.Set("newestGameVersion", "1.4.0");
            RemoteSettings.Set("previousGameVersion", "1.3.0");
            try
            {
                rig.Start(new GameVersionSystem(rig.Contexts));
                rig.Frame();
                Assert.Single(rig.Printed("[NativePopup] message"));

                AndroidMessage.Press();

                Assert.Contains("[Application] open market://details?id=" + Application.identifier, rig.Printed("[Application]"));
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
