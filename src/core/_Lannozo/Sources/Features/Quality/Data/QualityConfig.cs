/*
 * Picks a quality level for the running device by checking its memory, processor count and
 * graphics device name against thresholds set on an asset.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Quality {
    [CreateAssetMenu(menuName = "Quality/Config")]
    public class QualityConfig : ScriptableObject
    {
        public List<QualitySetting> androidLevels;

        public QualityLevel GetQualityLevel() {
            // Sorting ascending in place means later matches overwrite earlier ones, so the
            // highest qualifying level wins.
            androidLevels.Sort((x, y) => x.level.CompareTo(y.level));
            QualityLevel level = QualityLevel.FASTEST;
            foreach (QualitySetting androidLevel in androidLevels) {
                if (SystemInfo.systemMemorySize >= androidLevel.minMemory
                    && SystemInfo.processorCount >= androidLevel.minCpuCount) {
                    // A matching listed GPU stops the search here, even if higher entries would
                    // also qualify.
                    if (androidLevel.gpuModels != null
                        && androidLevel.gpuModels.Contains(SystemInfo.graphicsDeviceName)) {
                        level = androidLevel.level;
                        break;
                    }
                    else {
                        level = androidLevel.level;
                    }
                }
            }

            // Stays FASTEST when no entry meets both thresholds.
            return level;
        }
    }
}
