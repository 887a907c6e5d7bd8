/*
 * Chooses the starting biome once at initialization. A first run gets the tutorial biome and skips
 * storage. Otherwise it uses the biome whose asset name is saved in storage, falling back to the
 * first listed biome.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class InitStartingBiomeSystem : IInitializeSystem
    {
        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly IStorageService _storageService;
        [Inject] private readonly AnalyticsService _analyticsService;
        [Inject] private readonly FirstRunService _firstRunService;
        [Inject] private readonly List<Biome> _biomes;
        [Inject] private readonly Biome _tutorialBiome;

        public InitStartingBiomeSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            if (_firstRunService.IsFirstRun)
            {
                _contexts.meta.ReplaceStartingBiome(_tutorialBiome);
                return;
            }
            
            if (!_storageService.HasKey("tbs.meta.startingBiome"))
            {
                // With no saved choice yet, the first biome counts as both unlocked and equipped,
                // and analytics receives both events.
                _analyticsService.LogEvent("biome_unlocked", "biome_id", _biomes[0].name);
                _analyticsService.LogEvent("biome_equipped", "biome_id", _biomes[0].name);
            }

            var biomeName = _storageService.GetString("tbs.meta.startingBiome", _biomes[0].name);
            var biome = _biomes.Find(bio => bio.name == biomeName);
            // A saved name with no matching biome, such as one no longer in the list, falls back
            // to the first biome. The biome list must not be empty here.
            _contexts.meta.ReplaceStartingBiome(biome ?? _biomes[0]);
        } 
    }
}
