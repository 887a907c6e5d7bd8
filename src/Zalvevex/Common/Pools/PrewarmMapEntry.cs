/*
 * Serializable pairing of a Biome with its PrewarmConfig.
 */
using System;
using Zalvevex.Board;

namespace Zalvevex.Common
{
    [Serializable]
    public class PrewarmMapEntry
    {
        public Biome biome;
        public PrewarmConfig config;
    }
}
