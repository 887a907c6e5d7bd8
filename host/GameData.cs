/*
 * Builds the ScriptableObject assets, prefabs and scene objects that a set of Zenject installers
 * take, entirely in code, and then installs those installers into a container. Create makes a
 * GameData and runs Build. Build makes the damage types and rarities first, then calls the section
 * builders in a fixed order, because later sections read assets made by earlier ones: biomes need
 * tiles and enemies, shop items need skins, configs need items and biomes, and installers need all
 * of it. Prefabs hang under an inactive holder and scene objects under an inactive root, so
 * nothing wakes while it is assembled. Install then hands the installers to a DiContainer in list
 * order and queues the scene behaviours and skin items for injection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cinemachine;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Zalvevex.Actor;
using Zalvevex.Ads;
using Zalvevex.Analytics.TreasureData;
using Zalvevex.Board;
using Zalvevex.Combat;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Conditions;
using Zalvevex.DailyOffer;
using Zalvevex.Effect;
using Zalvevex.Effect.LootCoin;
using Zalvevex.Effect.Perk;
using Zalvevex.Effect.Pickup;
using Zalvevex.Gacha;
using Zalvevex.Gacha.Ui;
using Zalvevex.GameCenter;
using Zalvevex.InitialOffer;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Inventory.Skins;
using Zalvevex.Movement;
using Zalvevex.Notifications;
using Zalvevex.NPC;
using Zalvevex.Purchases;
using Zalvevex.Purchases.UI;
using Zalvevex.Quality;
using Zalvevex.Quests;
using Zalvevex.Rarities;
using Zalvevex.RateUs;
using Zalvevex.Sound;
using Zalvevex.Traps;
using Zalvevex.Tutorial;
using Zalvevex.UI;
using Zenject;

namespace Zalvevex.Host
{
    // The game's assets in their plainest working form, made in code: configs, biomes, tiles, tilesets, enemy, pickups,
    // traps, NPC, skins, quests, shop items, prefabs (kept under an inactive holder) and the installers that take them.
    // The scene-context objects the MonoInstallers reference live under the inactive `scene` root until the start activates it.
    public class GameData
    {
        /// <summary>
        /// Two inactive roots made first in Build: every Prefab call parents under `prefabs`, and
        /// every SceneObject call parents under `scene`, so their components stay asleep until
        /// `scene` is activated.
        /// </summary>
        public GameObject prefabs;
        public GameObject scene;

        /// <summary>
        /// Three damage types, each with its analytics name; hole, traps, effects and the combat
        /// installer hold references to these same instances.
        /// </summary>
        public DamageType enemyDamage, fallDamage, trapDamage;
        public DamageTypeConfig damageTypeConfig;
        /// <summary>
        /// The three rarity assets, with weights 10, 4 and 1, are set on enemies, skins and the
        /// kill quest's tier.
        /// </summary>
        public RarityConfig common, rare, epic;
        /// <summary>
        /// Pairs each rarity config with a display colour and a background sprite, one entry per
        /// rarity in common, rare, epic order, and is handed to SkinInstaller.
        /// </summary>
        public List<Rarity> rarityMap;

        public BasicTile grass, bonfireTile, firstBonfireTile;
        public DeadlyTile hole;
        public CycleTrapTile spikeTrap;
        public SwitchTile switchTile;
        public TrapTile fireTotem;
        public ProjectileTrapTile boulderLauncher;
        public Projectile boulder;

        public BasicEnemy slime, ogre;
        public EnemiesConfig enemiesConfig;
        public CoinPickup coin;
        public ExtraLifePickup extraLife;
        public PickupDroppingNPC coinThief;

        public MinDistanceSpawnCondition bonfireDistance;
        public CompositeSpawnCondition firstBonfireCondition;
        public Tileset bonfireTileset, openTileset, spikeTileset, switchTileset, boulderTileset, firstBonfireTileset;
        public Biome meadow, desert, training;
        public BoardConfig boardConfig;

        public PlayerSkin knight, ranger, wizard;
        public SkinConfig skinConfig;
        public PlayerConfig playerConfig;

        public SoftCurrency coins;
        public AdCurrency adCurrency;
        public InAppCurrency inAppCurrency;
        public CurrencyItem coinsItem, bigCoinsItem;
        public CoinsMultiplierItem coinsMultiplier;
        public FreeReviveItem freeRevive;
        public MagnetItem magnet;
        public UnlimitedQuestsItem unlimitedQuests;
        public GachaItem gachaItem;
        public CurrencyShopItem coinPack;
        public DailyAdCurrencyShopItem freeCoins;
        public PermanentShopItem coinsMultiplierShopItem, magnetShopItem;
        public SkinShopItem knightShopItem, rangerShopItem, wizardShopItem;
        public GachaShopItem gacha;
        public InitialOfferShopItem starterOffer;
        public PurchasesConfig purchasesConfig;

        public PassDistanceQuest distanceQuest;
        public CollectCoinsQuest coinsQuest;
        public KillMonstersQuest killQuest;
        public QuestsConfig questsConfig;

        public ReviveConfig reviveConfig;
        public ExperienceConfig experienceConfig;
        public AdConfig adConfig;
        public RateUsConfig rateUsConfig;
        public CurrencyConfig currencyConfig;
        public EffectsConfig effectsConfig;
        public CombatUIConfig combatUIConfig;
        public TutorialConfig tutorialConfig;
        public NotificationConfig notificationConfig;
        public ModalConfig modalConfig;
        public SpriteDictionary spriteDictionary;

        public AppodealProvider adProvider;
        public CinemachineVirtualCamera homeCamera, gameplayCamera, bonfireCamera;

        /// <summary>
        /// Filled in BuildInstallers and read by Install in list order. Every
        /// ScriptableObjectInstaller is added before the five scene MonoInstallers, so those
        /// install last.
        /// </summary>
        public List<IInstaller> Installers = new List<IInstaller>();
        // The skin items of the shop, the daily offers and the starter offer: they unlock their skin through SkinsService.
        private readonly List<SkinItem> _skinItems = new List<SkinItem>();

        /// <summary>
        /// The only way to get a populated instance. The constructor leaves every field null until
        /// Build runs.
        /// </summary>
        public static GameData Create()
        {
            var data = new GameData();
            data.Build();
            return data;
        }

        // Installs every installer into the container (each injected first, as Zenject does), binds the two assets
        // that no installer binds and queues the scene-context objects and the skin items for injection; the caller calls ResolveRoots
        // (and activates `scene` to wake them).
        public void Install(DiContainer container)
        {
            // Each installer is injected before its InstallBindings runs, so any members it
            // receives from the container are set by the time it binds. The installers therefore
            // share one container, and a later installer can resolve what an earlier one bound.
            foreach (IInstaller installer in Installers)
            {
                container.Inject(installer);
                installer.InstallBindings();
            }
            container.BindInstance(modalConfig);
            container.BindInstance(spriteDictionary);
            // Passing true also collects behaviours on inactive GameObjects, which is every one
            // under `scene` at this point. QueueForInject defers their injection until the
            // container resolves its roots.
            foreach (MonoBehaviour behaviour in scene.GetComponentsInChildren<MonoBehaviour>(true))
            {
                container.QueueForInject(behaviour);
            }
            // Skin items are plain assets that no installer binds. They are queued here so their
            // own injected members get filled; there are four, because ranger gets a second item
            // for the starter bundle.
            foreach (SkinItem item in _skinItems)
            {
                container.QueueForInject(item);
            }
        }

        /// <summary>
        /// The order of calls matters. Damage types come before BuildBoard, since the hole and the
        /// traps take them. Rarities come before it too, since enemies take common and rare.
        /// BuildBoard comes before BuildConfigs, which reads meadow. BuildPlayer comes before
        /// BuildShop, which wraps the skins. BuildShop comes before BuildConfigs, which reads
        /// magnet, freeRevive and the coins multiplier. BuildScene comes before BuildInstallers,
        /// which wires the cameras.
        /// </summary>
        private void Build()
        {
            // Both roots are deactivated straight after creation, before any child is added, so no
            // component added under them gets Awake or OnEnable during Build.
            prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
            scene = new GameObject("Core");
            scene.SetActive(false);

            enemyDamage = Asset<DamageType>("Enemy");
            enemyDamage.tdAnalyticsName = "enemy";
            fallDamage = Asset<DamageType>("Fall");
            fallDamage.tdAnalyticsName = "fall";
            trapDamage = Asset<DamageType>("Trap");
            trapDamage.tdAnalyticsName = "trap";
            damageTypeConfig = Asset<DamageTypeConfig>("DamageTypeConfig");
            // Each damage category lists exactly one type, except drowning: its array is empty, so
            // no damage type here counts as drowning.
            damageTypeConfig.enemyDamage = new[] { enemyDamage };
            damageTypeConfig.fallDamage = new[] { fallDamage };
            damageTypeConfig.drownDamage = new DamageType[0];
            damageTypeConfig.obstacleDamage = new[] { trapDamage };

            common = Rarity("Common", 10);
            rare = Rarity("Rare", 4);
            epic = Rarity("Epic", 1);
            // Each Rarity entry gets its own new colour array and sprite. Blue marks rare and
            // magenta marks epic.
            rarityMap = new List<Rarity>
            {
                new Rarity { config = common, colors = new[] { Color.white }, bgSprite = new Sprite() },
                new Rarity { config = rare, colors = new[] { new Color(0f, 0f, 1f) }, bgSprite = new Sprite() },
                new Rarity { config = epic, colors = new[] { new Color(1f, 0f, 1f) }, bgSprite = new Sprite() },
            };

            BuildBoard();
            BuildPlayer();
            BuildShop();
            BuildConfigs();
            BuildScene();
            BuildInstallers();
        }

        /// <summary>
        /// Makes the tiles, traps, projectile, enemies, pickups and NPC, then composes them into
        /// tilesets, biomes and the board config. A tile's prefab is a child of the inactive prefab
        /// holder, with an ActorBehaviour and, where it reacts to the player, a Trigger child.
        /// </summary>
        private void BuildBoard()
        {
            grass = Asset<BasicTile>("Grass");
            grass.prefab = Prefab("Grass", typeof(ActorBehaviour));

            hole = Asset<DeadlyTile>("Hole");
            hole.damageType = fallDamage;
            hole.prefab = Prefab("Hole", typeof(ActorBehaviour));
            // The hole gets a collision trigger and the fall damage type, so stepping onto it uses
            // the fall category of damageTypeConfig.
            Trigger(hole.prefab, typeof(CollisionTriggerBehaviour));

            bonfireTile = Asset<BasicTile>("Bonfire");
            // Both bonfire tiles share the BonfirePrefab layout. The first bonfire adds
            // FirstBonfireTriggerBehaviour ahead of the plain bonfire trigger on the same child.
            bonfireTile.prefab = BonfirePrefab("Bonfire", typeof(BonfireTriggerBehaviour));
            firstBonfireTile = Asset<BasicTile>("FirstBonfire");
            firstBonfireTile.prefab = BonfirePrefab("FirstBonfire", typeof(FirstBonfireTriggerBehaviour), typeof(BonfireTriggerBehaviour));

            spikeTrap = Asset<CycleTrapTile>("Spikes");
            // The spikes are AlwaysDeadly with one on cycle and one off cycle. The tile carries
            // trapDamage, which damageTypeConfig files as obstacle damage.
            spikeTrap.trapType = CycleTrapTile.TrapType.AlwaysDeadly;
            spikeTrap.onCycles = 1;
            spikeTrap.offCycles = 1;
            spikeTrap.damageType = trapDamage;
            spikeTrap.prefab = Prefab("Spikes", typeof(ActorBehaviour), typeof(SpikeTrapBehaviour));
            // SpikeTrapBehaviour is given a "Spikes" child to move. The child starts half a unit
            // below the tile's origin.
            spikeTrap.prefab.GetComponent<SpikeTrapBehaviour>().spikes = Child(spikeTrap.prefab, "Spikes").transform;
            spikeTrap.prefab.GetComponent<SpikeTrapBehaviour>().spikes.localPosition = new Vector3(0f, -0.5f, 0f);
            Trigger(spikeTrap.prefab, typeof(CollisionTriggerBehaviour));

            switchTile = Asset<SwitchTile>("Switch");
            // The switch and the fire totem both carry trapId 0 and sit together in switchTileset,
            // so they share one id.
            switchTile.trapId = 0;
            switchTile.prefab = Prefab("Switch", typeof(ActorBehaviour));
            Trigger(switchTile.prefab, typeof(SwitchTriggerBehaviour));

            fireTotem = Asset<TrapTile>("FireTotem");
            fireTotem.trapId = 0;
            fireTotem.startsDeadly = true;
            fireTotem.damageType = trapDamage;
            fireTotem.prefab = Prefab("FireTotem", typeof(ActorBehaviour), typeof(RemoteFireTotemBehaviour));
            var totem = fireTotem.prefab.GetComponent<RemoteFireTotemBehaviour>();
            // Trigger returns the child it made, so the totem's colliderCache points at its own
            // trigger child. The flames particle system lives on a separate "Flames" child.
            totem.colliderCache = Trigger(fireTotem.prefab, typeof(CollisionTriggerBehaviour));
            totem.particleSystems = new[] { Child(fireTotem.prefab, "Flames", typeof(ParticleSystem)).GetComponent<ParticleSystem>() };

            boulder = Asset<Projectile>("Boulder");
            // Unlike tiles, the boulder carries its collider and Rigidbody on the prefab root. The
            // box is the same 0.5 by 2 by 0.5 size that Trigger gives trigger children.
            GameObject boulderPrefab = Prefab("Boulder", typeof(ActorBehaviour), typeof(BoulderBehaviour), typeof(RotateBehaviour),
                typeof(BoxCollider), typeof(Rigidbody));
            boulderPrefab.GetComponent<BoxCollider>().size = new Vector3(0.5f, 2f, 0.5f);
            boulderPrefab.GetComponent<BoulderBehaviour>().graphics = Child(boulderPrefab, "Graphics").transform;
            // RotateBehaviour turns the Graphics child rather than the root, so the root's
            // collider and Rigidbody are not rotated by it.
            boulderPrefab.GetComponent<RotateBehaviour>().target = boulderPrefab.GetComponent<BoulderBehaviour>().graphics;
            boulder.prefabs = new[] { boulderPrefab };
            boulder.acceleration = 1f;
            boulder.velocityFactor = 1f;
            boulder.startDelay = 1f;
            boulder.ignoredDamageTypes = new DamageType[0];
            boulder.isGrounded = true;
            boulderLauncher = Asset<ProjectileTrapTile>("BoulderLauncher");
            boulderLauncher.damageType = trapDamage;
            // The launcher fires only the boulder, and boulder.prefabs holds one prefab, so each
            // shot uses that one GameObject template.
            boulderLauncher.projectiles = new[] { boulder };
            boulderLauncher.prefab = Prefab("BoulderLauncher", typeof(ActorBehaviour));

            // Slime spans levels 1 to 3 and ogre spans 4 to 40, with 5 and 20 experience per kill.
            // Both carry EnemyTriggerBehaviour on a trigger child.
            slime = Asset<BasicEnemy>("Slime");
            slime.localizationKey = "slime";
            slime.minLevel = 1;
            slime.maxLevel = 3;
            slime.expForKill = 5;
            slime.rarity = common;
            slime.spawnChance = 1f;
            slime.prefab = Prefab("Slime", typeof(ActorBehaviour));
            Trigger(slime.prefab, typeof(EnemyTriggerBehaviour));
            ogre = Asset<BasicEnemy>("Ogre");
            ogre.localizationKey = "ogre";
            ogre.minLevel = 4;
            ogre.maxLevel = 40;
            ogre.expForKill = 20;
            ogre.rarity = rare;
            ogre.spawnChance = 0.3f;
            ogre.prefab = Prefab("Ogre", typeof(ActorBehaviour));
            Trigger(ogre.prefab, typeof(EnemyTriggerBehaviour));
            enemiesConfig = Asset<EnemiesConfig>("EnemiesConfig");
            // The same two enemies appear again in every biome's enemy list, set in Biome.
            enemiesConfig.enemies = new List<Enemy> { slime, ogre };

            coin = Asset<CoinPickup>("Coin");
            // Coin and extra life are both pickups with their own spawn chance, 0.3 and 0.05. Each
            // biome lists both, and openTileset places a coin directly.
            coin.CurrencyAmount = 1;
            coin.spawnChance = 0.3f;
            coin.prefab = Prefab("Coin", typeof(ActorBehaviour));
            Trigger(coin.prefab, typeof(PickupTriggerBehaviour));
            extraLife = Asset<ExtraLifePickup>("ExtraLife");
            extraLife.spawnChance = 0.05f;
            extraLife.prefab = Prefab("ExtraLife", typeof(ActorBehaviour));
            Trigger(extraLife.prefab, typeof(PickupTriggerBehaviour));

            coinThief = Asset<PickupDroppingNPC>("CoinThief");
            coinThief.Prefabs = new[] { Prefab("CoinThief", typeof(ActorBehaviour)) };
            coinThief.ApproachDistance = 3;
            coinThief.EscapeDistance = 6;
            coinThief.SpeedMultiplier = 0.8f;
            // The thief drops three normal pickups, all coins, and its final pickup list is empty.
            // The training biome removes it in BuildBoard.
            coinThief.NormalPickupsConfig = new Pickup[] { coin };
            coinThief.FinalPickupsConfig = new Pickup[0];
            coinThief.PickupsCount = 3;
            coinThief.DropIntarval = 1;
            coinThief.spawnChance = 0.02f;

            bonfireDistance = Asset<MinDistanceSpawnCondition>("BonfireDistance");
            // Bonfires need 30 from the biome start, the same number Biome sets as
            // minDistanceInBiome. The two values are set separately, so changing one leaves the
            // other at 30.
            bonfireDistance.minDistance = 30;
            bonfireDistance.fromBiomeStart = true;

            // Each tileset gets nine tiles, filling the 3 by 3 size that Tileset sets. Only the
            // fifth entry is a bonfire, in the middle if the list is read row by row.
            bonfireTileset = Tileset("BonfireTileset", 0.05f, grass, grass, grass, grass, bonfireTile, grass, grass, grass, grass);
            bonfireTileset.isBonfire = true;
            bonfireTileset.isPreview = true;
            bonfireTileset.spawnCondition = bonfireDistance;
            openTileset = Tileset("OpenTileset", 0.3f, grass, grass, grass, grass, grass, grass, grass, grass, grass);
            // Tileset starts with an empty pickups list, so this Add gives openTileset its only
            // pickup: a coin at cell (1,1), the centre of a 3 by 3 grid counted from zero.
            openTileset.pickups.Add(new TilesetPickup { pos = new Vector2Int(1, 1), pickup = coin });
            spikeTileset = Tileset("SpikeTileset", 0.2f, grass, grass, grass, grass, spikeTrap, grass, grass, grass, grass);
            switchTileset = Tileset("SwitchTileset", 0.2f, grass, grass, grass, switchTile, grass, fireTotem, grass, grass, grass);
            boulderTileset = Tileset("BoulderTileset", 0.2f, grass, grass, grass, boulderLauncher, grass, grass, grass, grass, grass);
            // The first bonfire comes once in each training run, past its first tiles (where Training ends) and beside the valid path.
            var firstBonfireDistance = Asset<MinDistanceSpawnCondition>("FirstBonfireDistance");
            firstBonfireDistance.minDistance = 10;
            firstBonfireDistance.fromBiomeStart = true;
            var oncePerBiome = Asset<CountInBiomeSpawnCondition>("OncePerBiome");
            oncePerBiome.countLimit = 1;
            firstBonfireCondition = Asset<CompositeSpawnCondition>("FirstBonfireCondition");
            // The three conditions are distance 10 from the biome start, reachability, and a limit
            // of one per biome. The composite joins them, and SpawnConditionInstaller also
            // receives each of them.
            firstBonfireCondition.conditions = new List<SpawnCondition> { firstBonfireDistance, Asset<ReachableSpawnCondition>("Reachable"), oncePerBiome };
            // A spawn chance of 1 leaves the choice to the composite condition: the tileset is
            // offered with full chance wherever those conditions allow.
            firstBonfireTileset = Tileset("FirstBonfireTileset", 1f, grass, grass, grass, grass, firstBonfireTile, grass, grass, grass, grass);
            firstBonfireTileset.spawnCondition = firstBonfireCondition;

            // Meadow and desert share every tileset instance with each other and, for bonfire and
            // open, with training. An edit to one of those tilesets changes it in every biome that
            // holds it.
            meadow = Biome("Meadow", 1, bonfireTileset, openTileset, spikeTileset, switchTileset, boulderTileset);
            desert = Biome("Desert", 3, bonfireTileset, openTileset, spikeTileset, switchTileset, boulderTileset);
            // Training's player level is 0, and it lacks the spike, switch and boulder tilesets.
            // It is not in BoardInstaller's biome list and is passed as the training biome
            // instead.
            training = Biome("Training", 0, bonfireTileset, openTileset, firstBonfireTileset);
            training.tiles = new List<Tile> { grass }; // no holes cut the valid path before its first bonfire's place
            // Biome builds fresh lists for each biome, so clearing training's NPC list and
            // replacing its tiles leave meadow and desert untouched.
            training.pickupDroppingNPCs.Clear();
            // Copied from the first bonfire's distance, so training's length and that bonfire's
            // earliest place both read 10.
            training.minDistanceInBiome = firstBonfireDistance.minDistance;

            boardConfig = Asset<BoardConfig>("BoardConfig");
            // The board is 10 wide with tiles of size 1. The safe zone and its minimum safe tile
            // count hold the same values, 3 and 1, before and after a revive.
            boardConfig.boardSize = 10;
            boardConfig.safeZoneSize = 3;
            boardConfig.minSafeTileCount = 1;
            boardConfig.tileSize = 1f;
            boardConfig.tileInputBoundaryOffset = 0.3f;
            boardConfig.tileDestroyDistance = 3;
            boardConfig.blendDistance = 2;
            boardConfig.safeZoneSizeAfterRevive = 3;
            boardConfig.minSafeTileCountAfterRevive = 1;
            boardConfig.minTileRowIndex = 0;
        }

        /// <summary>
        /// Makes the three skins and the player config. Knight is the default skin and has no perk.
        /// </summary>
        private void BuildPlayer()
        {
            knight = Skin("Knight", common, null);
            // Perk applies its callback last, so these lambdas set the one field each perk type
            // adds: one extra life for ranger and a 0.5 loot chance for wizard.
            ranger = Skin("Ranger", rare, Perk<ExtraLifesPerk>("ExtraLife", p => p.Amount = 1));
            wizard = Skin("Wizard", epic, Perk<LootCoinPerk>("LootCoin", p => p.Chance = 0.5f));
            skinConfig = Asset<SkinConfig>("SkinConfig");
            skinConfig.skins = new List<PlayerSkin> { knight, ranger, wizard };

            playerConfig = Asset<PlayerConfig>("PlayerConfig");
            playerConfig.defaultSkin = knight;
            // Speed is 2, and minSpeedThreshold and maxSpeedThreshold bound it at 2 and 4. The
            // estimated multiplier point is 60 on X and 1.5 on Y.
            playerConfig.parameters = new PlayerParameters
            {
                speed = 2f,
                rotationSpeed = 10f,
                movementEase = Ease.Linear,
                speedMultiplierFlatness = 1f,
                estimatedSpeedMultiplierXValue = 60f,
                estimatedSpeedMultiplierYValue = 1.5f,
                minSpeedThreshold = 2f,
                maxSpeedThreshold = 4f,
            };
        }

        /// <summary>
        /// Makes the currencies, the items they buy, the shop entries that price them, and the
        /// purchases config that gathers them. Shop ties a price, meaning a currency plus an
        /// amount, to an item and a content type.
        /// </summary>
        private void BuildShop()
        {
            coins = Asset<SoftCurrency>("Coins");
            adCurrency = Asset<AdCurrency>("Ad");
            inAppCurrency = Asset<InAppCurrency>("CoinSack");
            // A consumable in-app product bought with a real-money price. coinPack spends it and
            // gives the 500-coin item.
            inAppCurrency.definition = new InAppDefinition { name = "Coin sack", suggestedPrice = 1, productId = "com.zalvevex.coins500", isConsumable = true };

            // CurrencyItem grants a value of one currency: 100 coins here and 500 in bigCoinsItem.
            coinsItem = Item<CurrencyItem>("Coins100");
            coinsItem.currency = coins;
            coinsItem.value = 100;
            bigCoinsItem = Item<CurrencyItem>("Coins500");
            bigCoinsItem.currency = coins;
            bigCoinsItem.value = 500;
            coinsMultiplier = Item<CoinsMultiplierItem>("CoinsMultiplier");
            coinsMultiplier.multiplier = 2f;
            freeRevive = Item<FreeReviveItem>("FreeRevive");
            magnet = Item<MagnetItem>("Magnet");
            magnet.range = 2f;
            magnet.pullSpeed = 5f;
            unlimitedQuests = Item<UnlimitedQuestsItem>("UnlimitedQuests");
            gachaItem = Item<GachaItem>("Gacha");

            // The pack costs 1 of the in-app currency and yields bigCoinsItem, 500 soft coins.
            coinPack = Shop<CurrencyShopItem>("CoinPack", inAppCurrency, 1, bigCoinsItem, ShopItem.ContentType.SC);
            coinPack.localizationKey = "coin_pack";
            // Priced 0 in the ad currency and gives the 100-coin item. freeDelay and adDelay hold
            // 3600 and 600.
            freeCoins = Shop<DailyAdCurrencyShopItem>("FreeCoins", adCurrency, 0, coinsItem, ShopItem.ContentType.SC);
            freeCoins.localizationKey = "free_coins";
            freeCoins.freeDelay = 3600f;
            freeCoins.adDelay = 600f;
            // Permanent upgrades cost soft coins: 300 for the doubling multiplier and 200 for the
            // magnet. Both use the localizeKey fields that PermanentShopItem has, not
            // localizationKey.
            coinsMultiplierShopItem = Shop<PermanentShopItem>("CoinsMultiplierShopItem", coins, 300, coinsMultiplier, ShopItem.ContentType.ring);
            coinsMultiplierShopItem.localizeKey = "coins_multiplier";
            coinsMultiplierShopItem.descriptionLocalizeKey = "coins_multiplier_desc";
            magnetShopItem = Shop<PermanentShopItem>("MagnetShopItem", coins, 200, magnet, ShopItem.ContentType.ring);
            magnetShopItem.localizeKey = "magnet";
            magnetShopItem.descriptionLocalizeKey = "magnet_desc";
            // SkinItemOf makes a new SkinItem on each call and records it for Install. Knight is
            // priced 0, ranger 200 and wizard 500 coins.
            knightShopItem = Shop<SkinShopItem>("KnightShopItem", coins, 0, SkinItemOf(knight), ShopItem.ContentType.skin);
            rangerShopItem = Shop<SkinShopItem>("RangerShopItem", coins, 200, SkinItemOf(ranger), ShopItem.ContentType.skin);
            wizardShopItem = Shop<SkinShopItem>("WizardShopItem", coins, 500, SkinItemOf(wizard), ShopItem.ContentType.skin);
            gacha = Shop<GachaShopItem>("GachaShopItem", coins, 50, gachaItem, ShopItem.ContentType.chest);
            gacha.localizationKey = "gacha";
            gacha.descriptionLocalizationKey = "gacha_desc";
            // The bundle holds the 500-coin item and a second, separate ranger SkinItem. The
            // starter offer is priced in its own in-app currency asset rather than the coin-sack
            // one.
            var bundle = Item<BundleItem>("StarterBundle");
            bundle.items = new List<Item> { bigCoinsItem, SkinItemOf(ranger) };
            var starterOfferProduct = Asset<InAppCurrency>("StarterOfferProduct");
            starterOfferProduct.definition = new InAppDefinition { name = "Starter offer", suggestedPrice = 1, productId = "com.zalvevex.starteroffer", isConsumable = true };
            starterOffer = Shop<InitialOfferShopItem>("StarterOffer", starterOfferProduct, 1, bundle, ShopItem.ContentType.initialOffer);
            starterOffer.localizationKey = "starter_offer";
            starterOffer.durationMinutes = 60f;
            // Set to two finished rounds, with durationMinutes 60 and a 0.5 discount.
            starterOffer.roundsFinishedRequired = 2;
            starterOffer.discount = 0.5f;

            var permanentShopItems = Asset<PermanentShopItemsConfig>("PermanentShopItemsConfig");
            permanentShopItems.items = new List<PermanentShopItem> { coinsMultiplierShopItem, magnetShopItem };
            var currencyShopItems = Asset<CurrencyShopItemsConfig>("CurrencyShopItemsConfig");
            currencyShopItems.items = new List<CurrencyShopItem> { coinPack };
            var prefabMap = Asset<PrefabToShopItemMap>("PrefabToShopItemMap");
            // The map keys each panel by Type.ToString(), which gives the namespace-qualified type
            // name, so the key string follows the class if it is renamed or moved. The panels
            // themselves are empty GameObjects.
            prefabMap.pairs.Add(new PrefabShopItemPair { type = typeof(CurrencyShopItem).ToString(), prefab = Prefab("CurrencyShopItemPanel") });
            prefabMap.pairs.Add(new PrefabShopItemPair { type = typeof(PermanentShopItem).ToString(), prefab = Prefab("PermanentShopItemPanel") });
            purchasesConfig = Asset<PurchasesConfig>("PurchasesConfig");
            purchasesConfig.permanentShopItemsConfig = permanentShopItems;
            purchasesConfig.currencyShopItemsConfig = currencyShopItems;
            // Four currencies, including the starter-offer product, which is itself an
            // InAppCurrency asset.
            purchasesConfig.currencies = new List<Currency> { coins, adCurrency, inAppCurrency, starterOfferProduct };
            // coinPack is not in this list. It reaches purchases through currencyShopItemsConfig
            // above, and also through InAppInstaller and the daily offers.
            purchasesConfig.shopItems = new List<ShopItem>
            {
                freeCoins, coinsMultiplierShopItem, magnetShopItem, knightShopItem, rangerShopItem, wizardShopItem, gacha, starterOffer,
            };
            purchasesConfig.prefabToShopItemMap = prefabMap;
        }

        /// <summary>
        /// Makes the quests and the remaining feature configs. It reads assets made earlier:
        /// meadow, common, the permanent items and the damage types.
        /// </summary>
        private void BuildConfigs()
        {
            // Every tier below receives this same 10 gold and 10 experience reward value.
            var reward = new QuestReward { gold = 10, experience = 10 };
            distanceQuest = Asset<PassDistanceQuest>("PassDistance");
            distanceQuest.localizationKey = "quest_distance";
            distanceQuest.goalMultiple = 10;
            distanceQuest.notifyProgressInterval = 10;
            // Tier sets minGoal and maxGoal to one number, so each tier has a fixed goal. Here
            // that is distance 50 for tier id 0.
            distanceQuest.tierSettings = new[] { Tier(new QuestTierSettings(), 0, 50, reward) };
            coinsQuest = Asset<CollectCoinsQuest>("CollectCoins");
            coinsQuest.localizationKey = "quest_coins";
            coinsQuest.goalMultiple = 1;
            coinsQuest.notifyProgressInterval = 1;
            coinsQuest.tierSettings = new[] { Tier(new CollectCoinsQuestTierSettings(), 0, 5, reward) };
            killQuest = Asset<KillMonstersQuest>("KillMonsters");
            killQuest.localizationKey = "quest_kills";
            killQuest.goalMultiple = 1;
            killQuest.notifyProgressInterval = 1;
            // Kill-three-monsters is narrowed to common enemies and to biome 1.
            var killTier = Tier(new KillMonstersQuestTierSettings(), 0, 3, reward);
            killTier.monsterRarity = common;
            killTier.fromBiome = 1;
            killQuest.tierSettings = new[] { killTier };
            questsConfig = Asset<QuestsConfig>("QuestsConfig");
            questsConfig.claimQuestInterval = 3600;
            questsConfig.maxActiveQuests = 3;
            // Quest fills in localizationKey as "quest_" plus the asset name, for example
            // "quest_PassDistanceInBiome", along with goal multiple 1 and progress interval 1. The
            // first three quests set these fields by hand with their own keys.
            var biomeDistance = Quest<PassDistanceInBiomeQuest>("PassDistanceInBiome");
            biomeDistance.tierSettings = new[] { Tier(new PassDistanceInBiomeQuestTierSettings(), 0, 30, reward) };
            biomeDistance.tierSettings[0].biome = meadow;
            var hearts = Quest<CollectHeartsQuest>("CollectHearts");
            hearts.tierSettings = new[] { Tier(new CollectHeartsQuestTierSettings(), 0, 1, reward) };
            var unlockBiome = Quest<UnlockBiomeQuest>("UnlockBiome");
            unlockBiome.tierSettings = new[] { Tier(new UnlockBiomeQuestTierSettings(), 0, 1, reward) };
            var visitBiomes = Quest<VisitBiomesQuest>("VisitBiomes");
            visitBiomes.tierSettings = new[] { Tier(new QuestTierSettings(), 0, 2, reward) };
            var destructibles = Quest<DestructibleQuest>("Destructibles");
            destructibles.questDesc = "quest_destructibles";
            destructibles.tierSettings = new[] { Tier(new DestructibleQuestTierSettings(), 0, 3, reward) };
            // The crate asset exists only as this tier's target type and is not placed in any
            // tileset here.
            destructibles.tierSettings[0].type = Asset<BasicDestructible>("Crate");
            destructibles.tierSettings[0].type.locString = "crate";
            var trapKills = Quest<TrapKillsQuest>("TrapKills");
            trapKills.tierSettings = new[] { Tier(new QuestTierSettings(), 0, 2, reward) };
            var catchNpc = Quest<CatchPickupDroppingNPCQuest>("CatchNPC");
            catchNpc.tierSettings = new[] { Tier(new QuestTierSettings(), 0, 1, reward) };
            var avoidTraps = Quest<AvoidTrapsQuest>("AvoidTraps");
            avoidTraps.tierSettings = new[] { Tier(new QuestTierSettings(), 0, 5, reward) };
            // Eleven quests in all. Only distanceQuest, with id 0, is a starting quest, and at
            // most three may be active at once.
            questsConfig.quests = new List<Quest>
            {
                distanceQuest, coinsQuest, killQuest, biomeDistance, hearts, unlockBiome, visitBiomes, destructibles, trapKills, catchNpc, avoidTraps,
            };
            questsConfig.startingQuests = new List<QuestWithId> { new QuestWithId(distanceQuest, 0) };
            questsConfig.unlimitedQuestsItem = unlimitedQuests;

            reviveConfig = Asset<ReviveConfig>("ReviveConfig");
            reviveConfig.distanceTreshold = 10;
            reviveConfig.modalDisplayDuration = 5f;
            reviveConfig.inputLockTime = 0.5f;
            // A revive costs 100, with priceMultiplier 2 stored beside it. freeRevive is the
            // permanent item the revive flow can use in place of paying.
            reviveConfig.price = 100;
            reviveConfig.priceMultiplier = 2;
            reviveConfig.freeReviveItem = freeRevive;

            experienceConfig = Asset<ExperienceConfig>("ExperienceConfig");
            // Five entries: 0, 0, 100, 300 and 600.
            experienceConfig.expRequiredForLevels = new List<int> { 0, 0, 100, 300, 600 };

            adConfig = Asset<AdConfig>("AdConfig");
            adConfig.minScoreToShowInterstitials = 20;
            adConfig.minGamesBetweenIntestitials = 2;
            adConfig.minTimeBetweenInterstitials = 60;
            // Interstitial limits: a score of at least 20, at least 2 games between shows, and 60
            // between them, or 120 on the first run.
            adConfig.firstRunMinTimeBetweenInterstitials = 120;

            rateUsConfig = Asset<RateUsConfig>("RateUsConfig");
            rateUsConfig.delayBeforeNextRateUs = 86400;
            rateUsConfig.minCoinsCollected = 10;
            rateUsConfig.minDistance = 50;
            rateUsConfig.minExpGained = 10;
            rateUsConfig.minMetaLevel = 2;

            currencyConfig = Asset<CurrencyConfig>("CurrencyConfig");
            currencyConfig.coinsMultiplierItem = coinsMultiplier;
            currencyConfig.minCoinsForAdDouble = 10;

            effectsConfig = Asset<EffectsConfig>("EffectsConfig");
            // Each effect config comes from Effect, so extra life, immortality and invincibility
            // all protect from enemy, trap and fall damage.
            effectsConfig.ExtraLifeConfig = Effect("ExtraLifeEffect");
            effectsConfig.ImmortalityConfig = Effect("ImmortalityEffect");
            effectsConfig.InvincibilityConfig = Effect("InvincibilityEffect");
            effectsConfig.magnetPermanentItem = magnet;

            combatUIConfig = Asset<CombatUIConfig>("CombatUIConfig");
            // LevelViewPrefab is used for both the level view and the experience-gained label, so
            // both share the label-child layout.
            combatUIConfig.levelViewPrefab = LevelViewPrefab("LevelView");
            combatUIConfig.expGainedForKillLabelPrefab = LevelViewPrefab("ExpGainedLabel");
            combatUIConfig.coinDroppedPrefab = Prefab("CoinDropped", typeof(ActorBehaviour), typeof(DroppedCoinBehaviour));
            Child(combatUIConfig.coinDroppedPrefab, "Image", typeof(RectTransform), typeof(Image));

            tutorialConfig = Asset<TutorialConfig>("TutorialConfig");
            // The tutorial has one milestone, built by FirstRunMilestone.
            tutorialConfig.Milestones = new List<MilestoneConfig> { FirstRunMilestone() };

            notificationConfig = Asset<NotificationConfig>("NotificationConfig");
            // Safe hours run from 22 to 8, crossing midnight. The three notifications below have
            // ids 1 to 3 and message keys in place of text.
            notificationConfig.safeHoursStartTime = 22;
            notificationConfig.safeHoursEndTime = 8;
            notificationConfig.notificationConfig = new List<Notification>
            {
                new Notification { name = "DailyOffer", id = 1, title = "Zalvevex", message = "notification_daily_offer", bigIcon = "icon", smallIcon = "icon" },
                new Notification { name = "FreeCoins", id = 2, title = "Zalvevex", message = "notification_free_coins", bigIcon = "icon", smallIcon = "icon" },
                new Notification { name = "NewQuest", id = 3, title = "Zalvevex", message = "notification_new_quest", bigIcon = "icon", smallIcon = "icon" },
            };

            // No installer takes the modal config or the sprite dictionary. Install binds these
            // two directly.
            modalConfig = Asset<ModalConfig>("ModalConfig");
            modalConfig.buttonBlue = new Sprite();
            modalConfig.buttonGreen = new Sprite();
            spriteDictionary = Asset<SpriteDictionary>("SpriteDictionary");
            spriteDictionary.sprites.Add(new SpriteDictionary.Entry { id = "coin", sprite = new Sprite() });
        }

        // The scene-context objects that the MonoInstallers bind: virtual cameras, audio, top bar, grayscale material,
        // the render-texture maker and the ad provider.
        private void BuildScene()
        {
            // GameStateCameraBehaviour goes only on cameras given states: home is active in
            // MainMenu and gameplay in the four play states. Bonfire gets none.
            homeCamera = VirtualCamera("HomeCamera", GameState.MainMenu);
            gameplayCamera = VirtualCamera("GameplayCamera", GameState.PreGameplay, GameState.Gameplay, GameState.Revive, GameState.GameOver);
            bonfireCamera = VirtualCamera("BonfireCamera");

            // The ad provider is a scene object, so Install queues it for injection along with the
            // other scene behaviours.
            adProvider = SceneObject("Ads", typeof(AppodealProvider)).GetComponent<AppodealProvider>();
            adProvider.android_appId = "stand-in-app";
            adProvider.ios_appId = "stand-in-app";
        }

        /// <summary>
        /// Creates each ScriptableObjectInstaller through Add, which appends it to Installers, then
        /// sets its config fields. After that it builds the scene MonoInstallers and appends those.
        /// </summary>
        private void BuildInstallers()
        {
            Add<GameInstaller>();
            Add<StorageScriptableInstaller>();
            // Add returns the typed installer, so its field can be set on the same line.
            Add<PlayerInstaller>().playerConfig = playerConfig;
            var skins = Add<SkinInstaller>();
            skins.skinConfig = skinConfig;
            skins.rarityMap = rarityMap;
            var board = Add<BoardInstaller>();
            // Only meadow and desert go in the biome list. Training is passed separately as
            // trainingBiome.
            board.biomes = new List<Biome> { meadow, desert };
            board.trainingBiome = training;
            board.boardConfig = boardConfig;
            board.tileAnimationParams = Asset<TileAnimationParams>("TileAnimationParams");
            board.tileAnimationParams.appearY = -2f;
            // The default terrain generator is set to null here.
            board.defaultTerrainGenerator = null;
            // The list copies the composite's three conditions and then appends two more, so the
            // installer gets five: first-bonfire distance, reachable, once-per-biome,
            // bonfireDistance and the composite itself.
            Add<SpawnConditionInstaller>().conditions = new List<SpawnCondition>(firstBonfireCondition.conditions) { bonfireDistance, firstBonfireCondition };
            var combat = Add<CombatInstaller>();
            combat.combatUIConfig = combatUIConfig;
            combat.defaultDamageType = enemyDamage;
            combat.damageTypeConfig = damageTypeConfig;
            combat.enemiesConfig = enemiesConfig;
            Add<EffectInstaller>().effectsConfig = effectsConfig;
            Add<ReviveInstaller>().reviveConfig = reviveConfig;
            Add<RoundInstaller>();
            Add<ExperienceInstaller>().experienceConfig = experienceConfig;
            Add<TutorialInstaller>().tutorialConfig = tutorialConfig;
            // The conditions installer gets an empty array.
            Add<ConditionsInstaller>().conditions = new Condition[0];
            Add<QuestsInstaller>().questsConfig = questsConfig;
            Add<AdsInstaller>().adConfig = adConfig;
            Add<PurchasesInstaller>().purchasesConfig = purchasesConfig;
            var inApp = Add<InAppInstaller>();
            inApp.config = Asset<InAppConfig>("InAppConfig");
            // These are the two shop items priced in in-app currencies.
            inApp.config.inAppConfig.Add(coinPack);
            inApp.config.inAppConfig.Add(starterOffer);
            Add<CurrencyInstaller>().currencyConfig = currencyConfig;
            var permanent = Add<PermanentItemsInstaller>();
            permanent.config = Asset<PermanentItemsConfig>("PermanentItemsConfig");
            // Four permanent items. Only the multiplier and the magnet are sold through the
            // permanent shop list, while freeRevive and unlimitedQuests are referenced by the
            // revive and quest configs.
            permanent.config.permanentItems = new List<PermanentItem> { coinsMultiplier, freeRevive, magnet, unlimitedQuests };
            var gachaConfig = Asset<GachaConfig>("GachaConfig");
            gachaConfig.gachaShopItem = gacha;
            Add<GachaInstaller>().gachaConfig = gachaConfig;
            Add<GachaUiInstaller>();
            Add<InitialOfferInstaller>().initialOfferItem = starterOffer;
            var daily = Add<DailyOffersInstaller>();
            daily.dailyConfig = Asset<DailyOfferConfig>("DailyOfferConfig");
            daily.dailyConfig.offersDelay = 86400f;
            // The daily offers draw from the coin pack and the three skin shop items, and their
            // prefab list is empty.
            daily.dailyConfig.dailyOfferShopItems = new List<ShopItem> { coinPack, knightShopItem, rangerShopItem, wizardShopItem };
            daily.dailyConfig.dailyOfferShopPrefabs = new List<GameObject>();
            Add<RateUsInstaller>().rateUsConfig = rateUsConfig;
            var quality = Add<QualityInstaller>();
            quality.qualityConfig = Asset<QualityConfig>("QualityConfig");
            // The quality config gets an empty list of Android levels.
            quality.qualityConfig.androidLevels = new List<QualitySetting>();
            var gameCenter = Add<GameCenterInstaller>();
            gameCenter.achievementConfig = Asset<AchievementConfig>("AchievementConfig");
            // One achievement and two leaderboards. Each pairs an internal id with per-platform
            // ids.
            gameCenter.achievementConfig.achievements.Add(new AchievementConfig.Definition { id = "Level 2", iosId = "level2", androidId = "level2" });
            gameCenter.leaderboardConfig = Asset<LeaderboardConfig>("LeaderboardConfig");
            gameCenter.leaderboardConfig.leaderboards.Add(new LeaderboardConfig.Definition { id = "Player Level", iosId = "level", androidId = "level", devAndroidId = "level" });
            gameCenter.leaderboardConfig.leaderboards.Add(new LeaderboardConfig.Definition { id = "Highest Score", iosId = "score", androidId = "score", devAndroidId = "score" });
            var prewarm = Add<PrewarmAssetsInstaller>();
            prewarm.prewarmMapConfig = Asset<PrewarmMapConfig>("PrewarmMapConfig");
            // One prewarm entry per biome, built by Prewarmed, including training.
            prewarm.prewarmMapConfig.prewarmConfigMap = new List<PrewarmMapEntry> { Prewarmed(training), Prewarmed(meadow), Prewarmed(desert) };
            // The analytics installer receives its live and dev table names and its database name.
            var treasureData = Add<TreasureDataInstaller>();
            treasureData.liveTableName = "events";
            treasureData.devTableName = "events_dev";
            treasureData.dbName = "zalvevex";
            treasureData.apiKey = "stand-in-key";
            Add<NotificationInstaller>().notificationConfig = notificationConfig;

            // The scene MonoInstallers are built as children of the inactive scene root. Each is
            // added to Installers after all the ScriptableObjectInstallers, so these install last,
            // in this order.
            var cameras = SceneObject("CameraInstaller", typeof(CameraInstaller)).GetComponent<CameraInstaller>();
            cameras.homeScreenCamera = homeCamera;
            cameras.gameplayCamera = gameplayCamera;
            cameras.bonfireCamera = bonfireCamera;
            Installers.Add(cameras);

            GameObject audio = SceneObject("Sounds", typeof(SoundsMonoInstaller));
            var sounds = audio.GetComponent<SoundsMonoInstaller>();
            sounds.ui = new UISound();
            sounds.masterMixer = new AudioMixer();
            // All six audio sources sit on the Sounds object itself, one per channel field.
            sounds.ingameMusicAudioSource = audio.AddComponent<AudioSource>();
            sounds.menuMusicAudioSource = audio.AddComponent<AudioSource>();
            sounds.sfxAudioSource = audio.AddComponent<AudioSource>();
            sounds.biomeAmbientAudioSource = audio.AddComponent<AudioSource>();
            sounds.clockAudioSource = audio.AddComponent<AudioSource>();
            sounds.fireLoopAudioSource = audio.AddComponent<AudioSource>();
            sounds.currencySpentSound = new AudioClip { name = "CurrencySpent" };
            sounds.reviveEndSound = new AudioClip { name = "ReviveEnd" };
            Installers.Add(sounds);

            var topBar = SceneObject("TopBar", typeof(TopBarInstaller), typeof(CanvasGroup)).GetComponent<TopBarInstaller>();
            // The CanvasGroup was added with the installer on the TopBar object, so this reads it
            // from the same GameObject.
            topBar.topBarCanvasGroup = topBar.GetComponent<CanvasGroup>();
            topBar.currencyLabelBehaviour = CurrencyLabel(topBar.gameObject);
            Installers.Add(topBar);

            var grayscale = SceneObject("GrayScale", typeof(UIGrayScaleMaterialInstaller)).GetComponent<UIGrayScaleMaterialInstaller>();
            // The grayscale material is named "Grayscale" and tinted with mid grey.
            grayscale.grayscale = new Material(null) { name = "Grayscale" };
            grayscale.color = new Color(0.5f, 0.5f, 0.5f);
            Installers.Add(grayscale);

            GameObject renderTextures = SceneObject("ModelRenderTextures", typeof(ModelRenderTextureMakerInstaller), typeof(ModelRenderTextureMaker));
            var maker = renderTextures.GetComponent<ModelRenderTextureMaker>();
            // The render-texture template is a prefab under the inactive holder. Its own Camera is
            // wired as the cam, and a "Model" child marks where the model goes.
            maker.prefab = Prefab("ModelRenderTextureObject", typeof(ModelRenderTextureObject), typeof(Camera));
            maker.prefab.GetComponent<ModelRenderTextureObject>().cam = maker.prefab.GetComponent<Camera>();
            maker.prefab.GetComponent<ModelRenderTextureObject>().modelPosition = Child(maker.prefab, "Model").transform;
            var makerInstaller = renderTextures.GetComponent<ModelRenderTextureMakerInstaller>();
            makerInstaller.modelRenderTextureMaker = maker;
            Installers.Add(makerInstaller);
        }

        /// <summary>
        /// Creates the installer asset named after its type and appends it, so the order of Add
        /// calls is the order Install runs them.
        /// </summary>
        private T Add<T>() where T : ScriptableObjectInstaller
        {
            T installer = Asset<T>(typeof(T).Name);
            Installers.Add(installer);
            return installer;
        }

        /// <summary>
        /// Every asset in this class comes from CreateInstance with its name set. Assets are never
        /// saved, so they exist only in memory.
        /// </summary>
        private static T Asset<T>(string name) where T : ScriptableObject
        {
            T asset = ScriptableObject.CreateInstance<T>();
            asset.name = name;
            return asset;
        }

        private static RarityConfig Rarity(string name, float weight)
        {
            // Stores the weight on a new RarityConfig, for example 10 for "Common".
            RarityConfig rarity = Asset<RarityConfig>(name);
            rarity.weight = weight;
            return rarity;
        }

        private static T Item<T>(string name) where T : Item
        {
            // Every item gets a new sprite as its image, so shop panels have an image to read.
            T item = Asset<T>(name);
            item.itemImage = new Sprite();
            return item;
        }

        private SkinItem SkinItemOf(PlayerSkin skin)
        {
            // The item name is the skin name plus "Item", for example "RangerItem". Two calls for
            // one skin make two distinct assets with the same name.
            SkinItem item = Item<SkinItem>(skin.name + "Item");
            item.skin = skin;
            _skinItems.Add(item);
            return item;
        }

        private static T Shop<T>(string name, Currency currency, int price, Item item, ShopItem.ContentType type) where T : ShopItem
        {
            T shopItem = Asset<T>(name);
            // The price pairs the given currency with the amount, for example coins and 200 for
            // the ranger skin.
            shopItem.price = new Price { currency = currency, value = price };
            shopItem.item = item;
            shopItem.type = type;
            return shopItem;
        }

        private static T Perk<T>(string name, Action<T> set) where T : PerkConfig
        {
            T perk = Asset<T>(name);
            // The description key is the name with "_desc" appended, for example "ExtraLife_desc".
            // The callback runs after the defaults, so it can override them.
            perk.perkName = name;
            perk.description = name + "_desc";
            perk.perkSprite = new Sprite();
            set(perk);
            return perk;
        }

        private static T Tier<T>(T tier, int questId, int goal, QuestReward reward) where T : QuestTierSettings
        {
            // Every tier here uses quest id 0. Because minGoal and maxGoal are equal, the goal
            // never varies: a goal of 5 gives exactly 5.
            tier.questId = questId;
            tier.minGoal = goal;
            tier.maxGoal = goal;
            tier.reward = reward;
            return tier;
        }

        // The first run's milestone: on its first entry to gameplay the run pauses for two dialog steps, then goes on.
        private static MilestoneConfig FirstRunMilestone()
        {
            var milestone = Asset<MilestoneConfig>("FirstRun");
            milestone.MilestoneId = 1;
            milestone.MilestoneName = "first_run";
            var onGameplay = Asset<GameStateTrigger>("OnGameplay");
            onGameplay.TriggerOnEnter = GameState.Gameplay;
            milestone.Trigger = onGameplay;
            var inGameplay = Asset<GameStateCondition>("InGameplay");
            inGameplay.GameStateRequired = GameState.Gameplay;
            milestone.Conditions = new List<Condition> { inGameplay };
            milestone.Steps = new List<TutorialStep> { Asset<DialogStep>("TapStep"), Asset<DialogStep>("BonfireStep") };
            ((DialogStep)milestone.Steps[0]).DialogTextCode = "tutorial_tap";
            ((DialogStep)milestone.Steps[1]).DialogTextCode = "tutorial_bonfire";
            milestone.NeedsToPauseGame = true;
            return milestone;
        }

        private static T Quest<T>(string name) where T : Quest
        {
            T quest = Asset<T>(name);
            // The name is also the key suffix, so renaming the asset name changes the localization
            // key.
            quest.localizationKey = "quest_" + name;
            quest.goalMultiple = 1;
            quest.notifyProgressInterval = 1;
            return quest;
        }

        private BasicEffectConfig Effect(string name)
        {
            BasicEffectConfig effect = Asset<BasicEffectConfig>(name);
            // A new list per effect, with three of the four damage categories. The drown category
            // is empty in damageTypeConfig.
            effect.ProtectsFrom = new List<DamageType> { enemyDamage, trapDamage, fallDamage };
            return effect;
        }

        private PlayerSkin Skin(string name, RarityConfig rarity, PerkConfig perk)
        {
            PlayerSkin skin = Asset<PlayerSkin>(name);
            skin.rarity = rarity;
            skin.idleId = 0;
            // A null perk gives an empty list, never a list holding null. Knight takes that path.
            skin.skinPerks = perk == null ? new List<PerkConfig>() : new List<PerkConfig> { perk };
            // Each skin gets its own sound set asset, named with "Sounds" appended, and a prefab
            // whose "Model" child carries an Animator.
            skin.soundSet = Asset<CharacterSoundsSetConfig>(name + "Sounds");
            skin.prefab = Prefab(name);
            Child(skin.prefab, "Model", typeof(Animator));
            return skin;
        }

        // The biome's tiles and pickups, five of each, made before its runs.
        private static PrewarmMapEntry Prewarmed(Biome biome)
        {
            // Collects the biome's tile prefabs and the prefabs of pickups that are BasicPickup,
            // drops repeats by reference, and asks for five of each. Meadow's tiles, grass three
            // times and hole once, give two prefabs.
            var config = Asset<PrewarmConfig>(biome.name + "Prewarm");
            config.list = new List<Prewarm>();
            foreach (GameObject prefab in biome.tiles.Select(t => t.prefab).Concat(biome.pickups.OfType<BasicPickup>().Select(p => p.prefab)).Distinct())
            {
                config.list.Add(new Prewarm { prefab = prefab, count = 5 });
            }
            return new PrewarmMapEntry { biome = biome, config = config };
        }

        private Tileset Tileset(string name, float spawnChance, params Tile[] tiles)
        {
            // Every tileset is 3 by 3, and its tile list copies the params array in order. The
            // lists for pickups, blocked cells and objects start empty, so callers can Add to
            // them.
            Tileset tileset = Asset<Tileset>(name);
            tileset.size = new Vector2Int(3, 3);
            tileset.tiles = new List<Tile>(tiles);
            tileset.pickups = new List<TilesetPickup>();
            tileset.dontSpawnTiles = new List<Vector2Int>();
            tileset.tilesetObjects = new List<TilesetObject>();
            tileset.spawnChance = spawnChance;
            return tileset;
        }

        private Biome Biome(string name, int playerLevel, params Tileset[] tilesets)
        {
            // biomeName is the lower-cased name, for example "meadow". Every list is new per
            // biome, while the tile, enemy, pickup and NPC assets inside them are shared.
            Biome biome = Asset<Biome>(name);
            biome.biomeName = name.ToLowerInvariant();
            biome.playerLevel = playerLevel;
            biome.minDistanceInBiome = 30;
            biome.enemySpawnChance = 0.1f;
            biome.minDefeatableEnemies = 1;
            biome.tiles = new List<Tile> { grass, grass, grass, hole };
            biome.enemies = new List<Enemy> { slime, ogre };
            biome.tilesets = new List<Tileset>(tilesets);
            biome.pickups = new List<Pickup> { coin, extraLife };
            biome.pickupDroppingNPCs = new List<PickupDroppingNPC> { coinThief };
            biome.Sounds = new BiomeSounds();
            return biome;
        }

        // The first bonfire, past the end of the training biome, is also a bonfire of the first biome: lit, it unlocks that biome.
        private GameObject BonfirePrefab(string name, params Type[] triggers)
        {
            // The prefab carries the fire particles, a "Label" text child, its colours and a lit
            // sound.
            GameObject prefab = Prefab(name, typeof(ActorBehaviour), typeof(ParticleSystem), typeof(BonfireBehaviour));
            var bonfire = prefab.GetComponent<BonfireBehaviour>();
            bonfire.particle = prefab.GetComponent<ParticleSystem>();
            bonfire.label = Child(prefab, "Label", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            bonfire.litColor = new Color(1f, 0.9f, 0f);
            bonfire.inaccessibleColor = Color.red;
            bonfire.litSound = new AudioClip { name = "BonfireLit" };
            // All trigger behaviours go on one trigger child: the first through Trigger, which
            // also adds the collider, and the rest beside it. At least one type must be passed, or
            // triggers[0] throws.
            GameObject trigger = Trigger(prefab, triggers[0]);
            for (int i = 1; i < triggers.Length; i++)
            {
                trigger.AddComponent(triggers[i]);
            }
            return prefab;
        }

        private GameObject LevelViewPrefab(string name)
        {
            // The view is a UI object with a CanvasGroup, and LevelBehaviour's label is a text
            // child.
            GameObject prefab = Prefab(name, typeof(RectTransform), typeof(ActorBehaviour), typeof(CanvasGroup), typeof(LevelBehaviour));
            prefab.GetComponent<LevelBehaviour>().label = Child(prefab, "Label", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            return prefab;
        }

        private CurrencyLabelBehaviour CurrencyLabel(GameObject parent)
        {
            // Builds the top bar's coin counter: a "Coins" child whose "Label" grandchild holds
            // the text, progress and shake behaviours. Its floating-label and particle prefabs go
            // under the inactive holder.
            GameObject go = Child(parent, "Coins", typeof(RectTransform), typeof(CurrencyLabelBehaviour));
            var label = go.GetComponent<CurrencyLabelBehaviour>();
            GameObject text = Child(go, "Label", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(ProgressValueBehaviour), typeof(ShakeRectBehaviour));
            label.label = text.GetComponent<TextMeshProUGUI>();
            label.progressValue = text.GetComponent<ProgressValueBehaviour>();
            label.shakeRectBehaviour = text.GetComponent<ShakeRectBehaviour>();
            label.particlesTarget = Child(go, "ParticlesTarget").transform;
            label.bgWithButton = Child(go, "BgWithButton");
            label.bgWithoutButton = Child(go, "BgWithoutButton");
            label.floatingLabelPrefab = Prefab("FloatingLabel", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(DisplayFloatingValueBehaviour));
            label.splitMagnetParticlesPrefab = Prefab("CoinParticles", typeof(ParticleSystem), typeof(SplitMagnetParticlesBehaviour));
            return label;
        }

        private CinemachineVirtualCamera VirtualCamera(string name, params GameState[] activeStates)
        {
            GameObject go = SceneObject(name, typeof(CinemachineVirtualCamera));
            // With no states, the camera gets no GameStateCameraBehaviour. Only bonfireCamera is
            // built that way.
            if (activeStates.Length > 0)
            {
                go.AddComponent<GameStateCameraBehaviour>().activeStates = new List<GameState>(activeStates);
            }
            return go.GetComponent<CinemachineVirtualCamera>();
        }

        // A prefab: a GameObject under the inactive holder, so it never wakes, never collides and is never found by tag.
        public GameObject Prefab(string name, params Type[] components)
        {
            return Child(prefabs, name, components);
        }

        public GameObject SceneObject(string name, params Type[] components)
        {
            return Child(scene, name, components);
        }

        public static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name);
            // Passing false keeps the child's local position, rotation and scale as set, so a new
            // child sits at its parent's origin.
            go.transform.SetParent(parent.transform, false);
            foreach (Type type in components)
            {
                go.AddComponent(type);
            }
            return go;
        }

        // A small trigger collider (half a tile, so neighbours do not touch) carrying the given trigger behaviour.
        public static GameObject Trigger(GameObject parent, Type behaviour)
        {
            // The trigger is a separate "Trigger" child, so a tile's root can carry other
            // components without taking this collider.
            GameObject trigger = Child(parent, "Trigger", typeof(BoxCollider), behaviour);
            trigger.GetComponent<BoxCollider>().size = new Vector3(0.5f, 2f, 0.5f);
            return trigger;
        }
    }
}
