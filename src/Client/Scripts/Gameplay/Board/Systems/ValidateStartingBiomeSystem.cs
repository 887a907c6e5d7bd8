/*
 * Checks the starting biome whenever it is set. Outside the first run, it requests a replacement
 * if the biome is not in the injected list or is not unlocked. The request goes to the requests
 * context, where SaveStartingBiomeSystem stores the chosen biome's name.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class ValidateStartingBiomeSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        [Inject] private List<Biome> _biomes;
        [Inject] private BiomeService _biomeService;
        [Inject] private readonly FirstRunService _firstRunService;

        public ValidateStartingBiomeSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.StartingBiome);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasStartingBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (MetaEntity e in entities) ValidateStartingBiome(e);
        }

        private void ValidateStartingBiome(MetaEntity entity)
        {
            // Find compares by equality, so a biome outside the injected list yields null and
            // takes the replacement path.
            Biome startingBiome = _biomes.Find(biome => biome == entity.startingBiome.value);
            var metaLevel = _contexts.meta.metaLevel.value;

            if (!_firstRunService.IsFirstRun)
                if (startingBiome == null || !_biomeService.IsUnlocked(startingBiome))
                {
                    var changeStartingBiomeRequest = _contexts.requests.CreateEntity();
                    changeStartingBiomeRequest.AddChangeStartingBiomeRequest(GetBestAvailableBiomeAssetName((int)metaLevel));
                }
        }

        private bool IsStartingBiomeInvalid(Biome startingBiome, int metaLevel)
        {
            return startingBiome == null || startingBiome.playerLevel > metaLevel;
        }

        private Biome GetBestAvailableBiomeAssetName(int metaLevel)
        {
            Biome bestAvailableBiome = null;

            // Keeps the highest playerLevel not above metaLevel, and the strict > keeps the first
            // of equal levels. Example: levels 0, 2, 2, 5 with metaLevel 3 pick the first level-2
            // biome. If every level exceeds metaLevel, the result is null.
            foreach (Biome biome in _biomes)
                if (metaLevel >= biome.playerLevel)
                    if (bestAvailableBiome == null || biome.playerLevel > bestAvailableBiome.playerLevel)
                        bestAvailableBiome = biome;

            return bestAvailableBiome;
        }
    }
}
