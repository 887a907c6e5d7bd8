/*
 * Sets remote values around a returning player's game and reads them back through the game's
 * configs. It then counts the clones of each prefab that the meadow's prewarm config lists.
 */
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
                // This value is set after the game was built, so the config must read it when
                // asked rather than once at start.
                RemoteSettings.Set("interstitials.minGamesBetween", 9);
                Assert.Equal(9, game.Data.adConfig.minGamesBetweenIntestitials);

                foreach (Prewarm prewarm in game.Container.Resolve<PrewarmMapConfig>().GetPrewarmConfig(game.Data.meadow).list)
                {
                    // Instantiated objects are named after the prefab plus "(Clone)", and
                    // FindObjectsOfTypeAll also counts inactive ones.
                    Assert.True(Resources.FindObjectsOfTypeAll<Transform>().Count(t => t.name == prewarm.prefab.name + "(Clone)") >= prewarm.count, prewarm.prefab.name);
                }
            }
            finally
            {
                RemoteSettings.Set("rateUs.minDistance", null);
                RemoteSettings.Set("interstitials.minGamesBetween", null);
            }
        }
    }
}
