/*
 * Checks that the quality config picks the Android level that lists this device's GPU name. It
 * also checks that the quality system writes that level to the meta context and to Unity's quality
 * settings, and that a level asking for more memory than the device has is passed over.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Zalvevex.Quality;

namespace Zalvevex.Tests.Platform
{
    public class QualityTests
    {
        [Fact]
        public void PicksTheLevelListingTheDevicesGpuAndAppliesIt()
        {
            using var rig = new Rig();
            var config = ScriptableObject.CreateInstance<QualityConfig>();
            config.androidLevels = new List<QualitySetting>
            {
                new QualitySetting { level = (QualityLevel)4, minMemory = 0, minCpuCount = 1, gpuModels = new List<string> { SystemInfo.graphicsDeviceName } },
                new QualitySetting { level = (QualityLevel)2, minMemory = 0, minCpuCount = 1, gpuModels = new List<string>() }
            };
            var installer = ScriptableObject.CreateInstance<QualityInstaller>();
            installer.qualityConfig = config;
            rig.Install(installer).Start(new QualitySystem(rig.Contexts));
            rig.Frame();

            Assert.Equal((QualityLevel)4, rig.Contexts.meta.qualityLevel.value);
            // The meta value and Unity's index differ: level 4 comes out as QualitySettings.level
            // 3.
            Assert.Equal(3, QualitySettings.level);

            // A level whose memory the device lacks is not picked.
            config.androidLevels.Find(l => l.level == (QualityLevel)4).minMemory = int.MaxValue;
            // The fallback level lists no GPU models at all, so an empty list does not rule a
            // level out.
            Assert.Equal((QualityLevel)2, config.GetQualityLevel());
        }
    }
}
