/*
 * Runs whole games built by WorldRun through the biome and bonfire features. Saved progress is
 * seeded through the storage callback before the run starts, and the game is then stepped until a
 * condition holds within a step budget. The first test checks that a stored starting biome and
 * unlock list are restored, and that reaching the desert updates the current and previous biome
 * and the banner's label. The bonfire theory walks the runner onto a bonfire placed ahead, then
 * checks the biome, the saved unlock list and the bonfire's label. The last two tests drive
 * bonfire objects directly: a coin left on a bonfire, and the slow-motion bonfire camera.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.World
{
    public class BiomeTests
    {
        // Job 9
        [Fact]
        public void TheStoredBiomeIsRestoredAndTheRunMovesOnToTheNextUnderANewBanner()
        {
            // The callback writes saved progress that the run must read at start. Assert.Same then
            // requires the starting biome to be the meadow asset instance itself, not just an
            // equal one.
            using var run = new WorldRun(firstRun: false, storage =>
            {
                storage.SetString("tbs.meta.startingBiome", "Meadow");
                storage.SetStringList("tbs.meta.unlockedBiomes", new List<string> { "Meadow" });
            });
            Assert.Same(run.Data.meadow, run.Contexts.meta.startingBiome.value);
            Assert.Contains(run.Contexts.meta.GetEntities(), e => e.hasUnlockedBiome && e.unlockedBiome.value == run.Data.meadow);

            var banner = new GameObject("NewLocation");
            // The banner stays inactive until its label and sound are set and it is injected.
            // Unity runs a component's enable callbacks only when its object is active, so the
            // view starts complete.
            banner.SetActive(false);
            banner.AddComponent<CanvasGroup>();
            var view = banner.AddComponent<NewLocationBehaviour>();
            view.nameLabel = GameData.Child(banner, "Name", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            view.sound = new AudioClip { name = "NewLocation" };
            run.Game.Container.Inject(view);
            banner.SetActive(true);

            // Enemy spawning in the meadow is set to zero before Play, so no meadow enemy is
            // placed on the way to the desert.
            run.Data.meadow.enemySpawnChance = 0f;
            Assert.True(run.Game.Play());
            Assert.True(run.Game.RunUntil(() => run.Game.State == GameState.Gameplay, 10));
            // One extra frame after the state turns to Gameplay gives the banner time to show the
            // starting biome before its label is read.
            run.Game.Frames(1);
            Assert.Equal("meadow", view.nameLabel.text);

            // Both calls are asserted true, so the desert must be reached within 3000 steps. At
            // that point the meadow must be the previous biome and the label must read "desert".
            Assert.True(run.Run(() => run.Contexts.meta.currentBiome.value == run.Data.desert, 3000));
            run.Game.Frames(1);
            Assert.Same(run.Data.meadow, run.Contexts.meta.previousBiome.value);
            Assert.Equal("desert", view.nameLabel.text);
            // Twenty more frames give the board time to create tiles tagged with the desert biome.
            run.Game.Frames(20);
            Assert.Contains(run.Tiles, t => t.biome.value == run.Data.desert);
        }

        // Job 10: a bonfire of the locked meadow (level 1) lights; past an unlocked meadow, one of the desert (level 3) stays out of reach at level 1.
        [Theory]
        [InlineData(false, 1000, "Meadow", true, "Bonfire lit!")]
        [InlineData(true, 5, "Desert", false, "Reach level 3 to light this bonfire")]
        public void WalkingIntoABonfireLightsItAndUnlocksItsBiomeWhenThePlayerHasItsLevel(bool meadowUnlocked, int meadowLength, string biome, bool unlocks, string message)
        {
            using var run = new WorldRun(firstRun: false, storage =>
            {
                // Only the second case stores an unlocked meadow. In the first case the meadow
                // stays locked, so its bonfire has something to unlock.
                if (meadowUnlocked)
                {
                    storage.SetString("tbs.meta.startingBiome", "Meadow");
                    storage.SetStringList("tbs.meta.unlockedBiomes", new List<string> { "Meadow" });
                }
            });
            // Expected outcomes: 1000 keeps the first case in the meadow up to its bonfire, while
            // 5 lets the second case pass into the desert before its bonfire.
            run.Data.meadow.minDistanceInBiome = meadowLength;
            run.Data.meadow.enemySpawnChance = run.Data.desert.enemySpawnChance = 0f;
            // The meadow is limited to the bonfire tileset, so the first tileset placed ahead of
            // the opening is a bonfire.
            run.OnlyTileset(run.Data.meadow, run.Data.bonfireTileset);
            Assert.True(run.Game.Play());

            // Origins with x + z > 0 lie ahead of the opening tileset, whose origin is (-1, 0, -1)
            // with a sum of -2.
            Assert.True(run.Run(() => run.Tilesets.Any(t => t.tilesetInstance.origin.x + t.tilesetInstance.origin.z > 0), 3000));
            run.Data.bonfireTileset.spawnChance = 0f;
            // The bonfire tile is one step in from its tileset origin on both axes; an origin at
            // (4, 0, 2) puts it at tile (5, 2). Of the origins ahead, the nearest by x + z is
            // chosen.
            Vector3 bonfireAt = run.Tilesets.Select(t => t.tilesetInstance.origin).Where(o => o.x + o.z > 0).OrderBy(o => o.x + o.z).First() + new Vector3(1, 0, 1);
            Assert.True(run.WalkTo((int)bonfireAt.x, (int)bonfireAt.z, 3000));
            // Two frames let the bonfire's reaction settle before the biome, unlock and label are
            // checked.
            run.Game.Frames(2);

            Assert.Equal(biome, run.Contexts.meta.currentBiome.value.name);
            Assert.Equal(unlocks, run.Game.Container.Resolve<BiomeService>().IsCurrentBiomeUnlocked());
            // A new StorageService reads the saved list, so an unlock must reach storage and not
            // only the meta context.
            Assert.Equal(unlocks, new StorageService().GetStringList("tbs.meta.unlockedBiomes").Contains(biome));
            // The bonfire's view is found through the actor of the tile entity at the bonfire's
            // coordinates.
            var bonfire = run.Tile((int)bonfireAt.x, (int)bonfireAt.z).actor.instance.GetGameObject().GetComponent<BonfireBehaviour>();
            Assert.Equal(message, bonfire.label.text);
        }

        // Job 10: only the player, which has a Rigidbody, lights a bonfire; a coin left on it does not.
        [Fact]
        public void ACoinOnABonfireDoesNotLightIt()
        {
            using var run = new WorldRun(firstRun: false);
            int visits = 0;
            // Counts each entity that enters the BonfireVisited group; none may arrive.
            run.Contexts.meta.GetGroup(MetaMatcher.BonfireVisited).OnEntityAdded += (group, entity, index, component) => visits++;
            var pool = run.Game.Container.Resolve<ObjectPoolService>();
            // (20, 0, 20) is away from the runner's start near the origin, so the bonfire and the
            // coin are the two objects meeting there.
            var far = new Vector3(20f, 0f, 20f);
            pool.Create(run.Data.bonfireTile.prefab, far, Quaternion.identity);
            pool.Create(run.Data.coin.prefab, far, Quaternion.identity);
            // Three frames give physics time to report any trigger contact between the coin and
            // the bonfire.
            run.Game.Frames(3);
            Assert.Equal(0, visits);
        }
    
        // Job 10, a bonfire lit in slow motion
        [Fact]
        public void ASlowMotionBonfireLightsUnderTheBonfireCameraThenTimeResumes()
        {
            using var run = new WorldRun(firstRun: false);
            var view = new GameObject("SlowMotionBonfire");
            view.SetActive(false);
            var bonfire = view.AddComponent<BonfireBehaviour>();
            // With useSlowMotionEffect set, BonfireUnlocked is expected to enable the bonfire
            // camera and set Time.timeScale to the camera behaviour's slowTimeScale.
            bonfire.useSlowMotionEffect = true;
            bonfire.particle = view.AddComponent<ParticleSystem>();
            bonfire.label = GameData.Child(view, "Label", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            bonfire.litSound = new AudioClip { name = "BonfireLit" };
            var slowMotion = view.AddComponent<BonfireCameraBehaviour>();
            // Both behaviours are injected while their object is inactive, then activated
            // together.
            run.Game.Container.Inject(slowMotion);
            run.Game.Container.Inject(bonfire);
            view.SetActive(true);

            bonfire.BonfireUnlocked();
            Assert.True(run.Data.bonfireCamera.enabled);
            Assert.Equal(slowMotion.slowTimeScale, Time.timeScale);
            Assert.Equal("Bonfire lit!", bonfire.label.text);
            Assert.True(bonfire.particle.isPlaying);

            // Frames are counted at 60 per unit of duration, plus two, before full time scale and
            // a disabled camera are expected; a duration of 0.5 gives 32 frames.
            run.Game.Frames((int)(slowMotion.duration * 60) + 2);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(run.Data.bonfireCamera.enabled);
        }
    }
}
