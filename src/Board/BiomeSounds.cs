using System;
using UnityEngine;

namespace Zalvevex.Board
{
    // Biome.Sounds: the ambient loop BiomeSfxSystem plays while a run is in the biome.
    [Serializable]
    public class BiomeSounds
    {
        /// <summary>
        /// One clip per biome, serialized as a reference to the asset.
        /// </summary>
        public AudioClip ambient;
    }
}
