/*
 * Declares the Entitas components that carry biome state, and the Biome asset they point to.
 * Components tagged Unique exist once per context and are reached directly, as BiomeService does
 * with currentBiome and startingBiome. UnlockedBiome is not unique, so each unlocked biome sits on
 * its own meta entity. The listener components hold callback objects for other systems to notify.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Board
{
    [Tiles]
    public class BiomeComponent : IComponent
    {
        public Biome value;
    }

    [Meta, Unique]
    public class CurrentBiomeComponent : IComponent
    {
        public Biome value;
        /// <summary>
        /// This is the distance at which the current biome began. BiomeService.ResetBiome sets it
        /// to 0.
        /// </summary>
        public float startDistance;
    }
    
    [Meta, Unique]
    public class PreviousBiomeComponent : IComponent
    {
        public Biome value;
    }

    [Meta]
    public class UnlockedBiomeComponent : IComponent
    {
        public Biome value;
    }
    
    [Meta]
    public class UnlockedBiomeListenerComponent: IComponent
    {
        public IUnlockedBiomeListener listener;
    }

    [Meta, Unique]
    public class NewUnlockedBiomeComponent : IComponent
    {
        public Biome value;
    }
    
    [Meta]
    public class NewUnlockedBiomeListenerComponent: IComponent
    {
        public INewUnlockedBiomeListener listener;
    }

    [Meta]
    public class BiomeChangedListenerComponent : IComponent
    {
        public IBiomeChangedListener listener;
    }

    /// <summary>
    /// Has no fields, so only its presence on an entity matters.
    /// </summary>
    [Meta]
    public class BonfireVisitedComponent : IComponent
    {
    }

    [Meta, Unique]
    public class StartingBiomeComponent : IComponent
    {
        public Biome value;
    }

    [Requests]
    public class ChangeStartingBiomeRequestComponent : IComponent
    {
        public Biome value;
    }

    /// <summary>
    /// Per-biome configuration asset, created from the Tiles/Biome asset menu. Storage and
    /// analytics identify a biome by its asset name, not by biomeName.
    /// </summary>
    [CreateAssetMenu(menuName = "Tiles/Biome")]
    public class Biome : ScriptableObject
    {
	    public string biomeName;
	    /// <summary>
	    /// Compared against the meta level in BiomeService.CanUnlockBiome, and used to rank biomes
	    /// in GetTopUnlockedBiome.
	    /// </summary>
	    public int playerLevel;
	    public int minDistanceInBiome;
	    public float enemySpawnChance;
	    public int minDefeatableEnemies;
	    public List<Tile> tiles;
	    public List<Combat.Enemy> enemies;
	    public List<Tileset> tilesets;
	    public List<Effect.Pickup.Pickup> pickups;
	    public List<NPC.PickupDroppingNPC> pickupDroppingNPCs;
	    public BiomeSounds Sounds;
    }
}
