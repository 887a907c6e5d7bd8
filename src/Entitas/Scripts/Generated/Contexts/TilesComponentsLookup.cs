/// <summary>
/// Assigns each Tiles component a fixed integer index and keeps two parallel tables, names and
/// types, that Entitas reads by that index. The constants, componentNames and componentTypes must
/// stay in the same order: position i in one is position i in the other two, and TotalComponents
/// must equal the length of both arrays. TilesContext hands all three to Entitas, and TilesMatcher
/// builds its matchers from the constants and labels them with componentNames.
/// </summary>
public static class TilesComponentsLookup {

    /// <summary>
    /// Indices start at zero and run without gaps to 38; each entity's component slots are
    /// addressed by these numbers, so renumbering one changes which stored component every matcher
    /// or lookup using it refers to.
    /// </summary>
    public const int Children = 0;
    public const int Parent = 1;
    public const int Rotation = 2;
    public const int Actor = 3;
    public const int Accesible = 4;
    public const int Biome = 5;
    public const int Deadly = 6;
    public const int DestructibleType = 7;
    public const int DontSpawn = 8;
    public const int Falling = 9;
    public const int ForcedSafe = 10;
    public const int Height = 11;
    public const int RandomizedWeight = 12;
    public const int TileCoords = 13;
    public const int TileGenerationPhase = 14;
    public const int TileRotation = 15;
    public const int TilesetChild = 16;
    public const int TilesetInstance = 17;
    public const int TileType = 18;
    public const int ValidPath = 19;
    public const int DamageType = 20;
    public const int Destroy = 21;
    /// <summary>
    /// Example: Position is 22, so componentNames[22] is "Position" and componentTypes[22] is
    /// Zalvevex.PositionComponent; adding or removing a component means moving all three together.
    /// </summary>
    public const int Position = 22;
    public const int Prefab = 23;
    public const int CyclesTimer = 24;
    public const int Timer = 25;
    public const int CycleTrapTile = 26;
    public const int CycleTrapType = 27;
    public const int ProjectileTrap = 28;
    public const int RequestTrapStateChange = 29;
    public const int ScheduleTrapAlertIndicator = 30;
    public const int ShooterCycleTrap = 31;
    public const int SwitchTile = 32;
    public const int TrapBehaviour = 33;
    public const int Trap = 34;
    public const int TrapId = 35;
    public const int TrapTile = 36;
    /// <summary>
    /// Tile and WaterTile, at 37 and 38, are the only entries whose types come from the
    /// Cyririx.Tiles namespace; every earlier type comes from Zalvevex.
    /// </summary>
    public const int Tile = 37;
    public const int WaterTile = 38;

    /// <summary>
    /// Equals the highest index plus one (38 + 1 = 39); TilesContext passes it to Entitas as the
    /// number of component slots per entity, so any index at or above it falls outside them.
    /// </summary>
    public const int TotalComponents = 39;

    /// <summary>
    /// Readable labels in index order; the context info and each cached matcher in TilesMatcher use
    /// them in place of bare numbers.
    /// </summary>
    public static readonly string[] componentNames = {
        "Children",
        "Parent",
        "Rotation",
        "Actor",
        "Accesible",
        "Biome",
        "Deadly",
        "DestructibleType",
        "DontSpawn",
        "Falling",
        "ForcedSafe",
        "Height",
        "RandomizedWeight",
        "TileCoords",
        "TileGenerationPhase",
        "TileRotation",
        "TilesetChild",
        "TilesetInstance",
        "TileType",
        "ValidPath",
        "DamageType",
        "Destroy",
        "Position",
        "Prefab",
        "CyclesTimer",
        "Timer",
        "CycleTrapTile",
        "CycleTrapType",
        "ProjectileTrap",
        "RequestTrapStateChange",
        "ScheduleTrapAlertIndicator",
        "ShooterCycleTrap",
        "SwitchTile",
        "TrapBehaviour",
        "Trap",
        "TrapId",
        "TrapTile",
        "Tile",
        "WaterTile"
    };

    /// <summary>
    /// Entry i must be the type of the component whose constant is i, since Entitas pairs the two
    /// by position.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(Zalvevex.Actor.ChildrenComponent),
        typeof(Zalvevex.Actor.ParentComponent),
        typeof(Zalvevex.Actor.RotationComponent),
        typeof(Zalvevex.ActorComponent),
        typeof(Zalvevex.Board.AccesibleComponent),
        typeof(Zalvevex.Board.BiomeComponent),
        typeof(Zalvevex.Board.DeadlyComponent),
        typeof(Zalvevex.Board.DestructibleTypeComponent),
        typeof(Zalvevex.Board.DontSpawnComponent),
        typeof(Zalvevex.Board.FallingComponent),
        typeof(Zalvevex.Board.ForcedSafeComponent),
        typeof(Zalvevex.Board.HeightComponent),
        typeof(Zalvevex.Board.RandomizedWeightComponent),
        typeof(Zalvevex.Board.TileCoordsComponent),
        typeof(Zalvevex.Board.TileGenerationPhaseComponent),
        typeof(Zalvevex.Board.TileRotationComponent),
        typeof(Zalvevex.Board.TilesetChildComponent),
        typeof(Zalvevex.Board.TilesetInstanceComponent),
        typeof(Zalvevex.Board.TileTypeComponent),
        typeof(Zalvevex.Board.ValidPathComponent),
        typeof(Zalvevex.Combat.DamageTypeComponent),
        typeof(Zalvevex.DestroyComponent),
        typeof(Zalvevex.PositionComponent),
        typeof(Zalvevex.PrefabComponent),
        typeof(Zalvevex.Timer.CyclesTimerComponent),
        typeof(Zalvevex.Timer.TimerComponent),
        typeof(Zalvevex.Traps.CycleTrapTileComponent),
        typeof(Zalvevex.Traps.CycleTrapTypeComponent),
        typeof(Zalvevex.Traps.ProjectileTrapComponent),
        typeof(Zalvevex.Traps.RequestTrapStateChange),
        typeof(Zalvevex.Traps.ScheduleTrapAlertIndicatorComponent),
        typeof(Zalvevex.Traps.ShooterCycleTrapComponent),
        typeof(Zalvevex.Traps.SwitchTileComponent),
        typeof(Zalvevex.Traps.TrapBehaviourComponent),
        typeof(Zalvevex.Traps.TrapComponent),
        typeof(Zalvevex.Traps.TrapIdComponent),
        typeof(Zalvevex.Traps.TrapTileComponent),
        typeof(Cyririx.Tiles.TileComponent),
        typeof(Cyririx.Tiles.WaterTileComponent)
    };
}
