/// <summary>
/// Supplies one cached matcher per Tiles component, plus shortcuts to Entitas's AllOf and AnyOf
/// builders for TilesEntity. Each property follows the same path: on first read its static field is
/// null, so it builds an all-of matcher over that single index from TilesComponentsLookup, attaches
/// the lookup's componentNames, stores it, and afterwards returns that same instance. The
/// properties therefore depend on the index constants and the name array staying aligned. The four
/// static methods instead create a new matcher on every call and attach no names.
/// </summary>
public sealed class TilesMatcher {

    /// <summary>
    /// Backing fields for the properties below, one per component and not in index order; each
    /// stays null until its property is first read and then keeps that matcher, as nothing in this
    /// class resets it.
    /// </summary>
    static Entitas.IMatcher<TilesEntity> _matcherAccesible;
    static Entitas.IMatcher<TilesEntity> _matcherActor;
    static Entitas.IMatcher<TilesEntity> _matcherBiome;
    static Entitas.IMatcher<TilesEntity> _matcherChildren;
    static Entitas.IMatcher<TilesEntity> _matcherCyclesTimer;
    static Entitas.IMatcher<TilesEntity> _matcherCycleTrapTile;
    static Entitas.IMatcher<TilesEntity> _matcherCycleTrapType;
    static Entitas.IMatcher<TilesEntity> _matcherDamageType;
    static Entitas.IMatcher<TilesEntity> _matcherDeadly;
    static Entitas.IMatcher<TilesEntity> _matcherDestroy;
    static Entitas.IMatcher<TilesEntity> _matcherDestructibleType;
    static Entitas.IMatcher<TilesEntity> _matcherDontSpawn;
    static Entitas.IMatcher<TilesEntity> _matcherFalling;
    static Entitas.IMatcher<TilesEntity> _matcherForcedSafe;
    static Entitas.IMatcher<TilesEntity> _matcherHeight;
    static Entitas.IMatcher<TilesEntity> _matcherParent;
    static Entitas.IMatcher<TilesEntity> _matcherPosition;
    static Entitas.IMatcher<TilesEntity> _matcherPrefab;
    static Entitas.IMatcher<TilesEntity> _matcherProjectileTrap;
    static Entitas.IMatcher<TilesEntity> _matcherRandomizedWeight;
    static Entitas.IMatcher<TilesEntity> _matcherRequestTrapStateChange;
    static Entitas.IMatcher<TilesEntity> _matcherRotation;
    static Entitas.IMatcher<TilesEntity> _matcherScheduleTrapAlertIndicator;
    static Entitas.IMatcher<TilesEntity> _matcherShooterCycleTrap;
    static Entitas.IMatcher<TilesEntity> _matcherSwitchTile;
    static Entitas.IMatcher<TilesEntity> _matcherTile;
    static Entitas.IMatcher<TilesEntity> _matcherTileCoords;
    static Entitas.IMatcher<TilesEntity> _matcherTileGenerationPhase;
    static Entitas.IMatcher<TilesEntity> _matcherTileRotation;
    static Entitas.IMatcher<TilesEntity> _matcherTilesetChild;
    static Entitas.IMatcher<TilesEntity> _matcherTilesetInstance;
    static Entitas.IMatcher<TilesEntity> _matcherTileType;
    static Entitas.IMatcher<TilesEntity> _matcherTimer;
    static Entitas.IMatcher<TilesEntity> _matcherTrapBehaviour;
    static Entitas.IMatcher<TilesEntity> _matcherTrap;
    static Entitas.IMatcher<TilesEntity> _matcherTrapId;
    static Entitas.IMatcher<TilesEntity> _matcherTrapTile;
    static Entitas.IMatcher<TilesEntity> _matcherValidPath;
    static Entitas.IMatcher<TilesEntity> _matcherWaterTile;

    /// <summary>
    /// Matches entities holding Accesible, index 4 (Zalvevex.Board.AccesibleComponent); every
    /// property below repeats this lazy pattern with its own field and index.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Accesible {
        get {
            // The null check means construction happens once; later reads skip straight to the
            // return and get the same object each time.
            if (_matcherAccesible == null) {
                // AllOf returns an interface type, and the cast to the concrete
                // Matcher<TilesEntity> is what allows the componentNames assignment on the next
                // line.
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Accesible);
                // Without these names the matcher has only the number 4 to describe its component,
                // so its description would show the index instead of "Accesible".
                matcher.componentNames = TilesComponentsLookup.componentNames;
                // The field is written only after the names are set, so a later read never finds a
                // stored matcher that lacks them.
                _matcherAccesible = matcher;
            }

            return _matcherAccesible;
        }
    }

    /// <summary>
    /// Matches entities holding Actor, index 3, whose type is Zalvevex.ActorComponent.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Actor {
        get {
            if (_matcherActor == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Actor);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherActor = matcher;
            }

            return _matcherActor;
        }
    }

    /// <summary>
    /// Matches entities holding Biome, index 5 (Zalvevex.Board.BiomeComponent), built on first read
    /// like Accesible.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Biome {
        get {
            if (_matcherBiome == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Biome);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherBiome = matcher;
            }

            return _matcherBiome;
        }
    }

    /// <summary>
    /// Matches entities holding Children, index 0, the first slot; the null test is on the cached
    /// field, so a zero index causes no special case.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Children {
        get {
            if (_matcherChildren == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Children);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherChildren = matcher;
            }

            return _matcherChildren;
        }
    }

    /// <summary>
    /// Matches entities holding CyclesTimer, index 24; it is separate from Timer at 25, so an
    /// entity with only one of them passes only that one's matcher.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> CyclesTimer {
        get {
            if (_matcherCyclesTimer == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.CyclesTimer);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherCyclesTimer = matcher;
            }

            return _matcherCyclesTimer;
        }
    }

    /// <summary>
    /// Matches entities holding CycleTrapTile, index 26 (Zalvevex.Traps.CycleTrapTileComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> CycleTrapTile {
        get {
            if (_matcherCycleTrapTile == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.CycleTrapTile);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherCycleTrapTile = matcher;
            }

            return _matcherCycleTrapTile;
        }
    }

    /// <summary>
    /// Matches entities holding CycleTrapType, index 27, one slot after CycleTrapTile.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> CycleTrapType {
        get {
            if (_matcherCycleTrapType == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.CycleTrapType);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherCycleTrapType = matcher;
            }

            return _matcherCycleTrapType;
        }
    }

    /// <summary>
    /// Matches entities holding DamageType, index 20, the only component here from Zalvevex.Combat.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> DamageType {
        get {
            if (_matcherDamageType == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.DamageType);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherDamageType = matcher;
            }

            return _matcherDamageType;
        }
    }

    /// <summary>
    /// Matches entities holding Deadly, index 6 (Zalvevex.Board.DeadlyComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Deadly {
        get {
            if (_matcherDeadly == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Deadly);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherDeadly = matcher;
            }

            return _matcherDeadly;
        }
    }

    /// <summary>
    /// Matches entities holding Destroy, index 21 (Zalvevex.DestroyComponent); DestructibleType at
    /// 7 is a different slot and does not satisfy it.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Destroy {
        get {
            if (_matcherDestroy == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Destroy);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherDestroy = matcher;
            }

            return _matcherDestroy;
        }
    }

    /// <summary>
    /// Matches entities holding DestructibleType, index 7, cached in its own field after the first
    /// read.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> DestructibleType {
        get {
            if (_matcherDestructibleType == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.DestructibleType);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherDestructibleType = matcher;
            }

            return _matcherDestructibleType;
        }
    }

    /// <summary>
    /// Matches entities holding DontSpawn, index 8 (Zalvevex.Board.DontSpawnComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> DontSpawn {
        get {
            if (_matcherDontSpawn == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.DontSpawn);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherDontSpawn = matcher;
            }

            return _matcherDontSpawn;
        }
    }

    /// <summary>
    /// Matches entities holding Falling, index 9.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Falling {
        get {
            if (_matcherFalling == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Falling);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherFalling = matcher;
            }

            return _matcherFalling;
        }
    }

    /// <summary>
    /// Matches entities holding ForcedSafe, index 10 (Zalvevex.Board.ForcedSafeComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> ForcedSafe {
        get {
            if (_matcherForcedSafe == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.ForcedSafe);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherForcedSafe = matcher;
            }

            return _matcherForcedSafe;
        }
    }

    /// <summary>
    /// Matches entities holding Height, index 11.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Height {
        get {
            if (_matcherHeight == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Height);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherHeight = matcher;
            }

            return _matcherHeight;
        }
    }

    /// <summary>
    /// Matches entities holding Parent, index 1; Children at 0 is tested by its own matcher, so
    /// holding one does not satisfy the other.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Parent);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Matches entities holding Position, index 22 (Zalvevex.PositionComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Position);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Matches entities holding Prefab, index 23, stored once and reused on every later read.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Prefab {
        get {
            if (_matcherPrefab == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Prefab);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherPrefab = matcher;
            }

            return _matcherPrefab;
        }
    }

    /// <summary>
    /// Matches entities holding ProjectileTrap, index 28 (Zalvevex.Traps.ProjectileTrapComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> ProjectileTrap {
        get {
            if (_matcherProjectileTrap == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.ProjectileTrap);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherProjectileTrap = matcher;
            }

            return _matcherProjectileTrap;
        }
    }

    /// <summary>
    /// Matches entities holding RandomizedWeight, index 12.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> RandomizedWeight {
        get {
            if (_matcherRandomizedWeight == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.RandomizedWeight);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherRandomizedWeight = matcher;
            }

            return _matcherRandomizedWeight;
        }
    }

    /// <summary>
    /// Matches entities holding RequestTrapStateChange, index 29; its type is
    /// Zalvevex.Traps.RequestTrapStateChange, and the name string at that index reads the same.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> RequestTrapStateChange {
        get {
            if (_matcherRequestTrapStateChange == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.RequestTrapStateChange);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherRequestTrapStateChange = matcher;
            }

            return _matcherRequestTrapStateChange;
        }
    }

    /// <summary>
    /// Matches entities holding Rotation, index 2 (Zalvevex.Actor.RotationComponent); TileRotation
    /// at 15 is a separate component with its own matcher.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Rotation {
        get {
            if (_matcherRotation == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Rotation);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherRotation = matcher;
            }

            return _matcherRotation;
        }
    }

    /// <summary>
    /// Matches entities holding ScheduleTrapAlertIndicator, index 30.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> ScheduleTrapAlertIndicator {
        get {
            if (_matcherScheduleTrapAlertIndicator == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.ScheduleTrapAlertIndicator);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherScheduleTrapAlertIndicator = matcher;
            }

            return _matcherScheduleTrapAlertIndicator;
        }
    }

    /// <summary>
    /// Matches entities holding ShooterCycleTrap, index 31
    /// (Zalvevex.Traps.ShooterCycleTrapComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> ShooterCycleTrap {
        get {
            if (_matcherShooterCycleTrap == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.ShooterCycleTrap);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherShooterCycleTrap = matcher;
            }

            return _matcherShooterCycleTrap;
        }
    }

    /// <summary>
    /// Matches entities holding SwitchTile, index 32.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> SwitchTile {
        get {
            if (_matcherSwitchTile == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.SwitchTile);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherSwitchTile = matcher;
            }

            return _matcherSwitchTile;
        }
    }

    /// <summary>
    /// Matches entities holding Tile, index 37, whose type is Cyririx.Tiles.TileComponent rather
    /// than a Zalvevex one.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Tile {
        get {
            if (_matcherTile == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Tile);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTile = matcher;
            }

            return _matcherTile;
        }
    }

    /// <summary>
    /// Matches entities holding TileCoords, index 13 (Zalvevex.Board.TileCoordsComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TileCoords {
        get {
            if (_matcherTileCoords == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TileCoords);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTileCoords = matcher;
            }

            return _matcherTileCoords;
        }
    }

    /// <summary>
    /// Matches entities holding TileGenerationPhase, index 14.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TileGenerationPhase {
        get {
            if (_matcherTileGenerationPhase == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TileGenerationPhase);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTileGenerationPhase = matcher;
            }

            return _matcherTileGenerationPhase;
        }
    }

    /// <summary>
    /// Matches entities holding TileRotation, index 15, independent of the Rotation matcher at
    /// index 2.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TileRotation {
        get {
            if (_matcherTileRotation == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TileRotation);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTileRotation = matcher;
            }

            return _matcherTileRotation;
        }
    }

    /// <summary>
    /// Matches entities holding TilesetChild, index 16 (Zalvevex.Board.TilesetChildComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TilesetChild {
        get {
            if (_matcherTilesetChild == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TilesetChild);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTilesetChild = matcher;
            }

            return _matcherTilesetChild;
        }
    }

    /// <summary>
    /// Matches entities holding TilesetInstance, index 17.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TilesetInstance {
        get {
            if (_matcherTilesetInstance == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TilesetInstance);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTilesetInstance = matcher;
            }

            return _matcherTilesetInstance;
        }
    }

    /// <summary>
    /// Matches entities holding TileType, index 18, built on first read and then reused.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TileType {
        get {
            if (_matcherTileType == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TileType);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTileType = matcher;
            }

            return _matcherTileType;
        }
    }

    /// <summary>
    /// Matches entities holding Timer, index 25 (Zalvevex.Timer.TimerComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Timer {
        get {
            if (_matcherTimer == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Timer);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTimer = matcher;
            }

            return _matcherTimer;
        }
    }

    /// <summary>
    /// Matches entities holding TrapBehaviour, index 33.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TrapBehaviour {
        get {
            if (_matcherTrapBehaviour == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TrapBehaviour);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTrapBehaviour = matcher;
            }

            return _matcherTrapBehaviour;
        }
    }

    /// <summary>
    /// Matches entities holding Trap, index 34; an entity with only TrapTile or TrapBehaviour fails
    /// here, since each of these matchers checks a single index.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> Trap {
        get {
            if (_matcherTrap == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.Trap);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTrap = matcher;
            }

            return _matcherTrap;
        }
    }

    /// <summary>
    /// Matches entities holding TrapId, index 35 (Zalvevex.Traps.TrapIdComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TrapId {
        get {
            if (_matcherTrapId == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TrapId);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTrapId = matcher;
            }

            return _matcherTrapId;
        }
    }

    /// <summary>
    /// Matches entities holding TrapTile, index 36.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> TrapTile {
        get {
            if (_matcherTrapTile == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.TrapTile);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherTrapTile = matcher;
            }

            return _matcherTrapTile;
        }
    }

    /// <summary>
    /// Matches entities holding ValidPath, index 19 (Zalvevex.Board.ValidPathComponent).
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> ValidPath {
        get {
            if (_matcherValidPath == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.ValidPath);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherValidPath = matcher;
            }

            return _matcherValidPath;
        }
    }

    /// <summary>
    /// Matches entities holding WaterTile, index 38, the last slot and the one just below
    /// TotalComponents.
    /// </summary>
    public static Entitas.IMatcher<TilesEntity> WaterTile {
        get {
            if (_matcherWaterTile == null) {
                var matcher = (Entitas.Matcher<TilesEntity>)Entitas.Matcher<TilesEntity>.AllOf(TilesComponentsLookup.WaterTile);
                matcher.componentNames = TilesComponentsLookup.componentNames;
                _matcherWaterTile = matcher;
            }

            return _matcherWaterTile;
        }
    }

    /// <summary>
    /// Builds a new all-of matcher from raw indices; for example, AllOf(TilesComponentsLookup.Tile,
    /// TilesComponentsLookup.Trap) requires both 37 and 34. It is neither cached nor given
    /// componentNames here, and the returned IAllOfMatcher can be narrowed further with AnyOf or
    /// NoneOf.
    /// </summary>
    public static Entitas.IAllOfMatcher<TilesEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<TilesEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers such as TilesMatcher.Position and TilesMatcher.Prefab into one
    /// that requires every listed component; a new object is returned on each call, so callers that
    /// reuse it must keep their own reference.
    /// </summary>
    public static Entitas.IAllOfMatcher<TilesEntity> AllOf(params Entitas.IMatcher<TilesEntity>[] matchers) {
        return Entitas.Matcher<TilesEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a matcher that accepts an entity holding at least one of the given indices;
    /// AnyOf(TilesComponentsLookup.Trap, TilesComponentsLookup.TrapTile) accepts an entity with
    /// only 34 or only 36.
    /// </summary>
    public static Entitas.IAnyOfMatcher<TilesEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<TilesEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher form of AnyOf: AnyOf(TilesMatcher.Deadly, TilesMatcher.Falling) accepts an entity
    /// with index 6, 9 or both. Like the other three builders, it passes straight to Entitas and
    /// returns an interface that NoneOf can narrow further.
    /// </summary>
    public static Entitas.IAnyOfMatcher<TilesEntity> AnyOf(params Entitas.IMatcher<TilesEntity>[] matchers) {
        return Entitas.Matcher<TilesEntity>.AnyOf(matchers);
    }
}
