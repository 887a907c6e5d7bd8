/*
 * Serializable entry pairing a quality level with minimum memory, CPU count and GPU model names.
 */
using System;
using System.Collections.Generic;

namespace Zalvevex.Quality
{
    [Serializable]
    public class QualitySetting
    {
        public QualityLevel level;
        public int minMemory;
        public int minCpuCount;
        public List<string> gpuModels;
    }
}
