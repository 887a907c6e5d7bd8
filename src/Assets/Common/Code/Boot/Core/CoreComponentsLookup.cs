/*
 * Gives each Core component a fixed integer index and records its display name and runtime type at
 * that same position. CoreContext passes TotalComponents, componentNames and componentTypes to its
 * base constructor, so the constants, both arrays and the count must stay in step: the name and
 * type at position i belong to the component whose constant is i. Entitas uses these indices as
 * slots in each entity's component storage. Renumbering one constant without moving the matching
 * array entries would make reads and matches hit the wrong component.
 */
using Entitas;
using System;
using Zalvevex.Actor;
using Zalvevex.Board;
using Zalvevex.Combat;
using Zalvevex.Effect.ExpBonus;
using Zalvevex.Effect.ExtraLifes;
using Zalvevex.Effect.Immortality;
using Zalvevex.Effect.Invincibility;
using Zalvevex.Effect.LootCoin;
using Zalvevex.Effect.Pickup;
using Zalvevex.Effect.VelocityModifier;
using Zalvevex.Experience;
using Zalvevex.GameCamera;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using Zalvevex.Movement;
using Zalvevex.Movement.Destination;
using Zalvevex.NPC;
using Zalvevex.Player;
using Zalvevex.Revive;
using Zalvevex.Round;
using Zalvevex.Sound;
using Zalvevex.Timer;
using Zalvevex.Traps;

/// <summary>
/// Holds only static tables. The arrays are readonly references, but their elements can still be
/// overwritten at runtime, which would break the index-to-type mapping.
/// </summary>
public static class CoreComponentsLookup
{
    /// <summary>
    /// Indices run without gaps from 0, in the same order as both arrays. A new component takes the
    /// next free number and goes at the same position in each array, and TotalComponents then grows
    /// by one.
    /// </summary>
    public const int Children = 0;
    public const int CurvedWorldCorrect = 1;
    public const int LockPosition = 2;
    public const int Parent = 3;
    public const int Rotation = 4;
    /// <summary>
    /// Actor at 5 means componentNames[5] is "Actor" and componentTypes[5] is
    /// Zalvevex.ActorComponent.
    /// </summary>
    public const int Actor = 5;
    public const int Collision = 6;
    public const int TileCoords = 7;
    public const int CleanedOnTileDestroyed = 8;
    /// <summary>
    /// Damage, DamageNeutralized and DamageType sit at 9, 10 and 11, so entries 9 to 11 of both
    /// arrays must list them in that order.
    /// </summary>
    public const int Damage = 9;
    public const int DamageNeutralized = 10;
    public const int DamageType = 11;
    /// <summary>
    /// Index 12 is the component CoreContext reads as the single defeatable enemies spawned holder
    /// through its group on this index.
    /// </summary>
    public const int DefeatableEnemiesSpawned = 12;
    public const int EnemiesKilledCount = 13;
    public const int EnemyCollision = 14;
    public const int Enemy = 15;
    public const int EnemyFocusedListener = 16;
    public const int EnemyKilledListener = 17;
    public const int EnemyType = 18;
    public const int Grounded = 19;
    public const int Killed = 20;
    public const int Level = 21;
    public const int LevelView = 22;
    public const int LevelViewDisabled = 23;
    public const int DelayedGameStateChange = 24;
    public const int Destroy = 25;
    /// <summary>
    /// ExpBonus at 26 backs the context's expBonus members; componentTypes[26] is
    /// ExpBonusComponent.
    /// </summary>
    public const int ExpBonus = 26;
    public const int ExtraLifesChangeListener = 27;
    public const int ExtraLifes = 28;
    public const int PlayerDamagedListener = 29;
    /// <summary>
    /// ImmortalityActive (30) and InvincibilityActive (32) are the flags CoreContext toggles by
    /// creating or destroying an entity. InvincibilityView at 33 is the value component it sets and
    /// replaces.
    /// </summary>
    public const int ImmortalityActive = 30;
    public const int ImmortalityView = 31;
    public const int InvincibilityActive = 32;
    public const int InvincibilityView = 33;
    /// <summary>
    /// LootCoinChance at 34 is the float holder behind the context's lootCoinChance members.
    /// </summary>
    public const int LootCoinChance = 34;
    public const int LootCoinDropped = 35;
    public const int LootCoinDroppedView = 36;
    public const int Picked = 37;
    public const int PickupCollision = 38;
    public const int Pickup = 39;
    public const int PickupConfig = 40;
    public const int SwitchCollision = 41;
    public const int VelocityModifierView = 42;
    public const int KillExperienceGained = 43;
    /// <summary>
    /// CameraTarget at 44 is the flag behind isCameraTarget; position 44 in both arrays must be
    /// CameraTarget and CameraTargetComponent.
    /// </summary>
    public const int CameraTarget = 44;
    public const int CurrencyView = 45;
    public const int CurrentEquippedSkin = 46;
    public const int Acceleration = 47;
    public const int DestinationTargetEntity = 48;
    public const int FaceDestination = 49;
    public const int FacingVelocity = 50;
    public const int MaxVelocity = 51;
    public const int MovementDestination = 52;
    public const int MovementDirection = 53;
    public const int MovementEase = 54;
    public const int PreviousMovementDestination = 55;
    public const int RotationSpeed = 56;
    public const int RotationTarget = 57;
    public const int Speed = 58;
    public const int SpeedModifier = 59;
    public const int VelocityBasedTween = 60;
    public const int Velocity = 61;
    public const int NPCDisappeared = 62;
    public const int NPCDisappearedListener = 63;
    public const int NPCMovingListener = 64;
    /// <summary>
    /// Uses this spelling in the constant, the name string and the type, and all three sit at index
    /// 65.
    /// </summary>
    public const int NPCScheduledMovesComonent = 65;
    public const int PickupDroppingNPCCatched = 66;
    public const int PickupDroppingNPC = 67;
    public const int PickupDroppingNPCItemCount = 68;
    public const int PickupDropRatio = 69;
    public const int PlayerKilledListener = 70;
    public const int PlayerMovementDestinationListener = 71;
    public const int PlayerSpeedModifierListener = 72;
    public const int PlayerTileCoordsListener = 73;
    public const int SkinView = 74;
    /// <summary>
    /// Player at 75 is the flag behind isPlayer; componentTypes[75] is Zalvevex.PlayerComponent.
    /// </summary>
    public const int Player = 75;
    public const int Position = 76;
    public const int Prefab = 77;
    public const int DelayedReviveStateChange = 78;
    public const int RebuildBoard = 79;
    public const int RebuildBoardListener = 80;
    /// <summary>
    /// RoundPaused at 81 backs isRoundPaused in CoreContext.
    /// </summary>
    public const int RoundPaused = 81;
    public const int BiomeSoundTimer = 82;
    public const int CharacterSoundsSet = 83;
    public const int CyclesTimer = 84;
    public const int Timer = 85;
    public const int Projectile = 86;
    public const int RollingProjectile = 87;
    public const int ScheduledStartProjectile = 88;
    public const int ShooterCycleTrapProjectile = 89;
    public const int StartProjectile = 90;
    public const int ThreateningShooterTrap = 91;
    public const int Trap = 92;
    /// <summary>
    /// TrapId is the last index, 93, one below TotalComponents.
    /// </summary>
    public const int TrapId = 93;

    /// <summary>
    /// Equals the number of index constants, 0 through 93, so it is the length both arrays need.
    /// The base Context uses it to size every entity's component storage, so an index at or above
    /// it has no slot.
    /// </summary>
    public const int TotalComponents = 94;

    /// <summary>
    /// ContextInfo reads these names for messages and debug output. Entry i names the component
    /// with index i; for example, entry 12 is "DefeatableEnemiesSpawned" and entry 93 is "TrapId".
    /// </summary>
    public static readonly string[] componentNames = {
        "Children",
        "CurvedWorldCorrect",
        "LockPosition",
        "Parent",
        "Rotation",
        "Actor",
        "Collision",
        "TileCoords",
        "CleanedOnTileDestroyed",
        "Damage",
        "DamageNeutralized",
        "DamageType",
        "DefeatableEnemiesSpawned",
        "EnemiesKilledCount",
        "EnemyCollision",
        "Enemy",
        "EnemyFocusedListener",
        "EnemyKilledListener",
        "EnemyType",
        "Grounded",
        "Killed",
        "Level",
        "LevelView",
        "LevelViewDisabled",
        "DelayedGameStateChange",
        "Destroy",
        "ExpBonus",
        "ExtraLifesChangeListener",
        "ExtraLifes",
        "PlayerDamagedListener",
        "ImmortalityActive",
        "ImmortalityView",
        "InvincibilityActive",
        "InvincibilityView",
        "LootCoinChance",
        "LootCoinDropped",
        "LootCoinDroppedView",
        "Picked",
        "PickupCollision",
        "Pickup",
        "PickupConfig",
        "SwitchCollision",
        "VelocityModifierView",
        "KillExperienceGained",
        "CameraTarget",
        "CurrencyView",
        "CurrentEquippedSkin",
        "Acceleration",
        "DestinationTargetEntity",
        "FaceDestination",
        "FacingVelocity",
        "MaxVelocity",
        "MovementDestination",
        "MovementDirection",
        "MovementEase",
        "PreviousMovementDestination",
        "RotationSpeed",
        "RotationTarget",
        "Speed",
        "SpeedModifier",
        "VelocityBasedTween",
        "Velocity",
        "NPCDisappeared",
        "NPCDisappearedListener",
        "NPCMovingListener",
        "NPCScheduledMovesComonent",
        "PickupDroppingNPCCatched",
        "PickupDroppingNPC",
        "PickupDroppingNPCItemCount",
        "PickupDropRatio",
        "PlayerKilledListener",
        "PlayerMovementDestinationListener",
        "PlayerSpeedModifierListener",
        "PlayerTileCoordsListener",
        "SkinView",
        "Player",
        "Position",
        "Prefab",
        "DelayedReviveStateChange",
        "RebuildBoard",
        "RebuildBoardListener",
        "RoundPaused",
        "BiomeSoundTimer",
        "CharacterSoundsSet",
        "CyclesTimer",
        "Timer",
        "Projectile",
        "RollingProjectile",
        "ScheduledStartProjectile",
        "ShooterCycleTrapProjectile",
        "StartProjectile",
        "ThreateningShooterTrap",
        "Trap",
        "TrapId"
    };

    /// <summary>
    /// Entry i is the runtime type for index i; for example, entry 33 is
    /// InvincibilityViewComponent, matching the InvincibilityView constant. Inserting or removing
    /// an entry here without renumbering shifts every later type onto the wrong index.
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(ChildrenComponent),
        typeof(CurvedWorldCorrectComponent),
        typeof(LockPositionComponent),
        typeof(ParentComponent),
        typeof(RotationComponent),
        typeof(Zalvevex.ActorComponent),
        typeof(CollisionComponent),
        typeof(TileCoordsComponent),
        typeof(CleanedOnTileDestroyedComponent),
        typeof(DamageComponent),
        typeof(DamageNeutralizedComponent),
        typeof(DamageTypeComponent),
        typeof(DefeatableEnemiesSpawnedComponent),
        typeof(EnemiesKilledCountComponent),
        typeof(EnemyCollisionComponent),
        typeof(EnemyComponent),
        typeof(EnemyFocusedListenerComponent),
        typeof(EnemyKilledListenerComponent),
        typeof(EnemyTypeComponent),
        typeof(GroundedComponent),
        typeof(KilledComponent),
        typeof(LevelComponent),
        typeof(LevelViewComponent),
        typeof(LevelViewDisabledComponent),
        typeof(Zalvevex.DelayedGameStateChangeComponent),
        typeof(Zalvevex.DestroyComponent),
        typeof(ExpBonusComponent),
        typeof(ExtraLifesChangeListenerComponent),
        typeof(ExtraLifesComponent),
        typeof(PlayerDamagedListenerComponent),
        typeof(ImmortalityActiveComponent),
        typeof(ImmortalityViewComponent),
        typeof(InvincibilityActiveComponent),
        typeof(InvincibilityViewComponent),
        typeof(LootCoinChanceComponent),
        typeof(LootCoinDroppedComponent),
        typeof(LootCoinDroppedViewComponent),
        typeof(PickedComponent),
        typeof(PickupCollisionComponent),
        typeof(PickupComponent),
        typeof(PickupConfigComponent),
        typeof(SwitchCollisionComponent),
        typeof(VelocityModifierViewComponent),
        typeof(KillExperienceGainedComponent),
        typeof(CameraTargetComponent),
        typeof(CurrencyViewComponent),
        typeof(CurrentEquippedSkinComponent),
        typeof(AccelerationComponent),
        typeof(DestinationTargetEntityComponent),
        typeof(FaceDestinationComponent),
        typeof(FacingVelocityComponent),
        typeof(MaxVelocityComponent),
        typeof(MovementDestinationComponent),
        typeof(MovementDirectionComponent),
        typeof(MovementEaseComponent),
        typeof(PreviousMovementDestinationComponent),
        typeof(RotationSpeedComponent),
        typeof(RotationTargetComponent),
        typeof(SpeedComponent),
        typeof(SpeedModifierComponent),
        typeof(VelocityBasedTweenComponent),
        typeof(VelocityComponent),
        typeof(NPCDisappearedComponent),
        typeof(NPCDisappearedListenerComponent),
        typeof(NPCMovingListenerComponent),
        typeof(NPCScheduledMovesComonent),
        typeof(PickupDroppingNPCCatched),
        typeof(PickupDroppingNPCComponent),
        typeof(PickupDroppingNPCItemCountComponent),
        typeof(PickupDropRatioComponent),
        typeof(PlayerKilledListenerComponent),
        typeof(PlayerMovementDestinationListenerComponent),
        typeof(PlayerSpeedModifierListenerComponent),
        typeof(PlayerTileCoordsListenerComponent),
        typeof(Zalvevex.Player.SkinViewComponent),
        typeof(Zalvevex.PlayerComponent),
        typeof(Zalvevex.PositionComponent),
        typeof(Zalvevex.PrefabComponent),
        typeof(DelayedReviveStateChangeComponent),
        typeof(RebuildBoardComponent),
        typeof(RebuildBoardListenerComponent),
        typeof(RoundPausedComponent),
        typeof(BiomeSoundTimerComponent),
        typeof(CharacterSoundsSetComponent),
        typeof(CyclesTimerComponent),
        typeof(TimerComponent),
        typeof(ProjectileComponent),
        typeof(RollingProjectileComponent),
        typeof(ScheduledStartProjectileComponent),
        typeof(ShooterCycleTrapProjectileComponent),
        typeof(StartProjectileComponent),
        typeof(ThreateningShooterTrapComponent),
        typeof(TrapComponent),
        typeof(TrapIdComponent)
    };
}
