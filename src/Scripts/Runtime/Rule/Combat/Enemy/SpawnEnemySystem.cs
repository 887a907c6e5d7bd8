/*
 * Places enemies on freshly generated tiles. Each qualifying tile rolls against its biome's spawn
 * chance and picks an enemy config by weight. It then picks a level and creates a core entity at
 * the tile's position. Finally it flags the tile so the filter rejects it from then on. A shared
 * core counter of spawned enemies at or below the player's level is compared with the distance
 * travelled through the biome, and the comparison decides when the next level must be beatable.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Rounds;
using UnityEngine;
using Zenject;

namespace Zalvevex.Combat
{
    public class SpawnEnemySystem : ReactiveSystem<TilesEntity>
    {
        [Inject]
        private readonly BoardService _tileService;

        [Inject]
        private readonly BiomeService _biomeService;

        [Inject] public DamageType defaultDamageType;

        private readonly Contexts _contexts;

        public SpawnEnemySystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(
                TilesMatcher.Tile, 
                TilesMatcher.Biome, 
                TilesMatcher.TileGenerationPhase
            ).NoneOf(
                TilesMatcher.Deadly,
                TilesMatcher.ForcedSafe,
                TilesMatcher.DontSpawn
            ));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Repeats the trigger's conditions for entities that changed after being collected,
            // and also requires at least one enemy config and the Generated phase.
            return entity.isTile && entity.hasBiome && entity.biome.value.enemies.Count > 0 && !entity.isDeadly && !entity.isForcedSafe && !entity.flagDontSpawn && entity.hasTileGenerationPhase && entity.tileGenerationPhase.value == TileGenerationPhase.Generated;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            var playerLevel = _contexts.core.playerEntity.level.value;
            foreach (var entity in entities)
            {
                TrySpawnOnTile(entity, (int) playerLevel);
            }
        }

        private void TrySpawnOnTile(TilesEntity tileEntity, int playerLevel)
        {
            var biome = tileEntity.biome.value;
            // Random.value lies in 0 to 1, so a chance of 0.3 passes about 30% of rolls and a
            // chance of 1 always passes.
            if (Random.value > biome.enemySpawnChance)
            {
                return;
            }

            var enemy = PickEnemyConfig(biome.enemies);
            if (enemy == null)
            {
                return;
            }

            // When the beatable quota is behind, the level is drawn between the biome and player
            // levels instead of the enemy's own range.
            var level = PickEnemyLevel(biome.playerLevel, playerLevel, enemy, tileEntity.isForcedSafe || ShouldSpawnDefeatable(biome));

            // Counted by the resulting level, whichever branch chose it.
            UpdateDefeatableEnemies(level <= playerLevel);
            
            var entity = _contexts.core.CreateEntity();
            enemy.Create(entity, tileEntity.position.value);
            
            entity.AddLevel(new SecureInt(level));
            entity.AddDamageType(defaultDamageType);
            
            tileEntity.flagDontSpawn = true;
        }

        private bool ShouldSpawnDefeatable(Zalvevex.Board.Biome biome)
        {
            if (!_biomeService.IsUnlocked(biome))
            {
                return false;
            }
            
            var maxDefeatable = biome.minDefeatableEnemies;
            var minDistanceInBiome = biome.minDistanceInBiome;
            var distanceInBiome = _contexts.meta.roundEntity.distance.value - _contexts.meta.currentBiome.startDistance;
            var defeatableEnemiesSpawned = _contexts.core.defeatableEnemiesSpawned.number;

            // Example: 60 units into the biome, minDefeatableEnemies 5 and minDistanceInBiome 100
            // give a quota of 60*5/100 = 3.
            return defeatableEnemiesSpawned < distanceInBiome * maxDefeatable / minDistanceInBiome;
        }

        private void UpdateDefeatableEnemies(bool isDefeatable)
        {
            if (isDefeatable)
            {
                _contexts.core.ReplaceDefeatableEnemiesSpawned(_contexts.core.defeatableEnemiesSpawned.number + 1);
            }
        }

        private int PickEnemyLevel(int biomeLevel, int playerLevel, Enemy enemy, bool forcedSafe)
        {
            if (forcedSafe)
            {
                // The int Random.Range excludes its maximum, so +1 lets the player level be drawn:
                // biome 2 and player 4 give 2, 3 or 4.
                return Random.Range(biomeLevel, playerLevel + 1);
            }
            var minLevel = Mathf.Max(enemy.minLevel, biomeLevel);
            // A negative maxLevel yields exactly minLevel, for example max(1, 3) = 3.
            return Random.Range(minLevel, enemy.maxLevel < 0 ? minLevel + 1 : enemy.maxLevel + 1);
        }

        private Enemy PickEnemyConfig(List<Enemy> enemies)
        {
            var totalChance = 0f;
            foreach (var e in enemies)
            {
                totalChance += e.spawnChance;
            }

            // Weighted pick: weights 1 and 3 with a roll of 0.5 give a target of 2, and the
            // running sums 1 then 4 choose the second config.
            totalChance *= Random.value;
            var currChance = 0f;
            foreach (var e in enemies)
            {
                currChance += e.spawnChance;
                if (currChance >= totalChance)
                {
                    return e;
                }
            }

            // Used only if no running sum reaches the target.
            return enemies[0];
        }
    }
}
