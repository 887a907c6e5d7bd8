/*
 * Maps biomes to prewarm configs for PrewarmAssetsSystem.
 */
using System.Collections.Generic;
using Zalvevex.Board;
using UnityEngine;

namespace Zalvevex.Common
{
    [CreateAssetMenu(menuName = "Config/Prewarm Map Config")]
    public class PrewarmMapConfig : ScriptableObject
    {
        public List<PrewarmMapEntry> prewarmConfigMap;

        /// <summary>
        /// Linear search in which the first matching entry wins if a biome is listed twice; returns
        /// null when nothing matches, which the caller treats as nothing to prewarm.
        /// </summary>
        public PrewarmConfig GetPrewarmConfig(Biome biome)
        {
            foreach (var entry in prewarmConfigMap)
            {
                if (entry.biome == biome)
                {
                    return entry.config;
                }
            }

            return null;
        }

    }
}
