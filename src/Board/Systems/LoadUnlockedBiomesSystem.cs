/*
 * Restores unlocked biomes at initialization. It reads the saved list of biome asset names and
 * creates one meta entity with UnlockedBiome for each name that matches a biome in the injected
 * list.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class LoadUnlockedBiomesSystem : IInitializeSystem
    {
        [Inject]
        private Contexts _contexts;

        [Inject]
        private IStorageService _storageService;

        [Inject]
        private List<Biome> _biomes;

        public LoadUnlockedBiomesSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            LoadUnlockedBiomes();
        }

        private void LoadUnlockedBiomes()
        {
            // A missing key yields null, which the check below treats like an empty list, so no
            // entity is created.
            var unlockedBiomeNames = _storageService.HasKey("tbs.meta.unlockedBiomes")
                ? _storageService.GetStringList("tbs.meta.unlockedBiomes")
                : null;
            if (unlockedBiomeNames != null && unlockedBiomeNames.Count > 0)
            {
                foreach (var name in unlockedBiomeNames)
                {
                    // Names with no matching biome are skipped, and a name saved twice creates two
                    // entities.
                    var biome = _biomes.Find(bio => bio.name == name);
                    if (biome != null)
                    {
                        _contexts.meta.CreateEntity().AddUnlockedBiome(biome);
                    }
                }
            }
        }
    }
}
