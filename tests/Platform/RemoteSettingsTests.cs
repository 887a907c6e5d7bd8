using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.Platform
{
    public class RemoteSettingsTests
    {
        // Job 50
        [Fact]
        public void RemoteSettingsOverrideTheConfigsAndTheStartingBiomesPoolsArePrewarmed()
        {
            using var printed = new Printed();
            RemoteSettings.Set("rateUs.minDistance", 5);
            try
            {
                Game game = Scene.Returning();
                Assert.Equal(5, game.Data.rateUsConfig.minDistance);
                RemoteSettings.Set("interstitials.minGamesBetween", 9);
                Assert.Equal(9, game.Data.adConfig.minGamesBetweenIntestitials);

                GameObject prefab = TestGame.Root("PrewarmedTile");
                var config = ScriptableObject.CreateInstance<PrewarmConfig>();
                config.list = new List<Prewarm> { new Prewarm { prefab = prefab, count = 3 } };
                game.Container.Resolve<PrewarmMapConfig>().prewarmConfigMap.Add(new PrewarmMapEntry { biome = game.Data.meadow, config = config });
                game.Contexts.requests.CreateEntity().AddChangeStartingBiomeRequest(game.Data.meadow);
                game.Frames(1);

                Assert.Equal(3, Resources.FindObjectsOfTypeAll<Transform>().Count(t => t.name == "PrewarmedTile(Clone)"));
            }
            finally
            {
                RemoteSettings.Set("rateUs.minDistance", null);
                RemoteSettings.Set("interstitials.minGamesBetween", null);
            }
        }
    }
}
