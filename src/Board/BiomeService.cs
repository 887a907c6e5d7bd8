/*
 * Answers questions about biome progress by reading the meta context. Unlocked biomes are meta
 * entities carrying UnlockedBiome and are found through a group cached in the constructor.
 * Current, previous and starting biome are unique components. The injected biome list supplies the
 * full set and its order, which IsLastBiome, GetTopUnlockedBiome and the IsAny queries walk
 * through.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
	public class BiomeService
	{
		private readonly Contexts _contexts;
		private readonly IGroup<MetaEntity> _unlockedBiomesGroup;

		[Inject]
		private readonly List<Biome> _biomes;

		public BiomeService(Contexts contexts)
        {
			_contexts = contexts;
			_unlockedBiomesGroup = _contexts.meta.GetGroup(MetaMatcher.UnlockedBiome);
        }

        public void UnlockBiome(Biome current)
        {
            // Each call creates a new entity, so unlocking one biome twice leaves two entities;
            // IsUnlocked still simply returns true.
            _contexts.meta.CreateEntity().AddUnlockedBiome(current);
		}

        public bool CanUnlockBiome(Biome biome)
        {
	        // The int cast truncates a fractional level, so at level 3.7 a biome with playerLevel
	        // 3 can be unlocked but one at 4 cannot.
	        return biome.playerLevel <= (int)_contexts.meta.metaLevel.value;
        }

        public bool IsCurrentBiomeUnlocked()
        {
	        return IsUnlocked(_contexts.meta.currentBiome.value);
        }

        public bool IsUnlocked(Biome biome)
        {
	        // A linear scan comparing Biome references, so its cost grows with the number of
	        // unlock entities. Each IsAny or GetTop call repeats it once per listed biome.
	        foreach (var entity in _unlockedBiomesGroup)
	        {
		        if (entity.unlockedBiome.value == biome)
		        {
			        return true;
		        }
	        }

	        return false;
        }

        public bool IsLastBiome()
        {
	        // IndexOf returns -1 for a biome missing from the list, which matches Count - 1 only
	        // when the list is empty.
	        return _biomes.IndexOf(_contexts.meta.currentBiome.value) == _biomes.Count - 1;
        }

        public void ResetBiome()
        {
            var startingBiome = _contexts.meta.startingBiome.value;
            // Current and previous both become the starting biome, and distance in the biome
            // counts again from 0.
            _contexts.meta.ReplaceCurrentBiome(startingBiome, 0);
            _contexts.meta.ReplacePreviousBiome(startingBiome);
        }

        public bool IsAnyBiomeToUnlockLeft()
        {
	        foreach (var biome in _biomes)
	        {
		        if (!IsUnlocked(biome))
		        {
			        return true;
		        }
	        }

	        return false;
        }

        public Biome GetTopUnlockedBiome()
        {
	        Biome topBiome =null;
	        foreach (var biome in _biomes)
	        {
		        if (IsUnlocked(biome))
		        {
			        // The strict comparison keeps the earlier list entry when levels tie. With
			        // nothing unlocked, the method returns null.
			        if (topBiome==null || topBiome.playerLevel < biome.playerLevel)
			        {
				        topBiome = biome;
			        }
		        }
	        }

	        return topBiome;
        }

        public bool IsAnyBiomeUnlocked()
        {
	        foreach (var biome in _biomes)
	        {
		        if (IsUnlocked(biome))
		        {
			        return true;
		        }
	        }

	        return false;
        }

        public bool IsStartingBiome(Biome biome)
        {
	        return _contexts.meta.startingBiome.value == biome;
        }
	}
}
