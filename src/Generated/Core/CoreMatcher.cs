/// <summary>
/// Supplies one cached Entitas matcher for each of a long list of CoreEntity components, each
/// matching entities that have that single component index from CoreComponentsLookup. Every
/// property follows the same steps: check its own static field, build an AllOf matcher on the first
/// read, attach CoreComponentsLookup.componentNames so the matcher's text names components instead
/// of bare indices, store it, and return that same instance on every later read. The four AllOf and
/// AnyOf methods at the end forward straight to Entitas for queries over several components, such
/// as CoreMatcher.AllOf(CoreMatcher.Position, CoreMatcher.Velocity), and they build a new matcher
/// on each call.
/// </summary>
public sealed class CoreMatcher {

    /// <summary>
    /// Stays null until Children is first read; the null check below is the only thing that decides
    /// whether a matcher gets built.
    /// </summary>
    static Entitas.IMatcher<CoreEntity> _matcherChildren;

    public static Entitas.IMatcher<CoreEntity> Children {
        get {
            if (_matcherChildren == null) {
                // AllOf returns the IAllOfMatcher interface; the cast to the concrete Matcher is
                // what exposes componentNames for the next line.
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Children);
                // Without componentNames the matcher's text form would show only numeric indices,
                // which makes output about the Children matcher hard to read.
                matcher.componentNames = CoreComponentsLookup.componentNames;
                // Storing before returning means the second read of Children skips the whole block
                // and returns this exact object.
                _matcherChildren = matcher;
            }

            return _matcherChildren;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCurvedWorldCorrect;

    /// <summary>
    /// Matches every entity that has the CurvedWorldCorrect component, whatever else it carries;
    /// AllOf with one index sets no condition on other components.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> CurvedWorldCorrect {
        get {
            if (_matcherCurvedWorldCorrect == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CurvedWorldCorrect);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCurvedWorldCorrect = matcher;
            }

            return _matcherCurvedWorldCorrect;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherLockPosition;

    /// <summary>
    /// First read builds an AllOf matcher over CoreComponentsLookup.LockPosition, later reads
    /// return the cached one.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> LockPosition {
        get {
            if (_matcherLockPosition == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.LockPosition);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherLockPosition = matcher;
            }

            return _matcherLockPosition;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherParent;

    /// <summary>
    /// Matches entities holding a Parent component; to ask for Parent and Children together pass
    /// both properties to AllOf(params IMatcher) instead of changing this matcher, since the cached
    /// instance is shared by every caller of Parent.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Parent);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherRotation;

    /// <summary>
    /// Rotation is a single-index matcher, separate from RotationSpeed and RotationTarget further
    /// down, each of which has its own field and its own cache.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Rotation {
        get {
            if (_matcherRotation == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Rotation);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherRotation = matcher;
            }

            return _matcherRotation;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherActor;

    /// <summary>
    /// Because the field is static, every reader of CoreMatcher.Actor gets the same instance.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Actor {
        get {
            if (_matcherActor == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Actor);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherActor = matcher;
            }

            return _matcherActor;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCollision;

    /// <summary>
    /// Collision matches on its own index only; an entity with EnemyCollision, PickupCollision or
    /// SwitchCollision but no Collision component does not match it.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Collision {
        get {
            if (_matcherCollision == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Collision);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCollision = matcher;
            }

            return _matcherCollision;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherTileCoords;

    /// <summary>
    /// Example: an entity with TileCoords and Position matches this matcher, one with only Position
    /// does not.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> TileCoords {
        get {
            if (_matcherTileCoords == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.TileCoords);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherTileCoords = matcher;
            }

            return _matcherTileCoords;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCleanedOnTileDestroyed;

    /// <summary>
    /// Built from the CleanedOnTileDestroyed index alone, so it matches regardless of whether the
    /// entity also has TileCoords.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> CleanedOnTileDestroyed {
        get {
            if (_matcherCleanedOnTileDestroyed == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CleanedOnTileDestroyed);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCleanedOnTileDestroyed = matcher;
            }

            return _matcherCleanedOnTileDestroyed;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDamage;

    /// <summary>
    /// Matches entities that have Damage; DamageNeutralized and DamageType are separate indices, so
    /// an entity with only DamageType is not matched here.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Damage {
        get {
            if (_matcherDamage == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Damage);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDamage = matcher;
            }

            return _matcherDamage;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDamageNeutralized;

    /// <summary>
    /// Same lazy build as the others: null field, AllOf over the DamageNeutralized index, names
    /// attached, field stored, instance returned.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> DamageNeutralized {
        get {
            if (_matcherDamageNeutralized == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.DamageNeutralized);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDamageNeutralized = matcher;
            }

            return _matcherDamageNeutralized;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDamageType;

    public static Entitas.IMatcher<CoreEntity> DamageType {
        get {
            if (_matcherDamageType == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.DamageType);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDamageType = matcher;
            }

            return _matcherDamageType;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDefeatableEnemiesSpawned;

    /// <summary>
    /// Matches on the DefeatableEnemiesSpawned index alone; the check against
    /// _matcherDefeatableEnemiesSpawned keeps it from being rebuilt on later reads.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> DefeatableEnemiesSpawned {
        get {
            if (_matcherDefeatableEnemiesSpawned == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.DefeatableEnemiesSpawned);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDefeatableEnemiesSpawned = matcher;
            }

            return _matcherDefeatableEnemiesSpawned;
        }
    }

    /// <summary>
    /// Cache for EnemiesKilledCount; it is null only before the first read of the property below.
    /// </summary>
    static Entitas.IMatcher<CoreEntity> _matcherEnemiesKilledCount;

    public static Entitas.IMatcher<CoreEntity> EnemiesKilledCount {
        get {
            if (_matcherEnemiesKilledCount == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.EnemiesKilledCount);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherEnemiesKilledCount = matcher;
            }

            return _matcherEnemiesKilledCount;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherEnemyCollision;

    /// <summary>
    /// EnemyCollision has its own index, distinct from Collision and Enemy, so entities need that
    /// exact component to match.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> EnemyCollision {
        get {
            if (_matcherEnemyCollision == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.EnemyCollision);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherEnemyCollision = matcher;
            }

            return _matcherEnemyCollision;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherEnemy;

    /// <summary>
    /// Matches any entity carrying the Enemy component; combine it with EnemyType through
    /// AllOf(params IMatcher) when both are required.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Enemy {
        get {
            if (_matcherEnemy == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Enemy);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherEnemy = matcher;
            }

            return _matcherEnemy;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherEnemyFocusedListener;

    /// <summary>
    /// Matches entities that carry the EnemyFocusedListener component; other listener matchers in
    /// this class each use their own index.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> EnemyFocusedListener {
        get {
            if (_matcherEnemyFocusedListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.EnemyFocusedListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherEnemyFocusedListener = matcher;
            }

            return _matcherEnemyFocusedListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherEnemyKilledListener;

    /// <summary>
    /// Single-index matcher over EnemyKilledListener; an entity that has Killed but not this
    /// component does not match.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> EnemyKilledListener {
        get {
            if (_matcherEnemyKilledListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.EnemyKilledListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherEnemyKilledListener = matcher;
            }

            return _matcherEnemyKilledListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherEnemyType;

    /// <summary>
    /// Cached AllOf over the EnemyType index; to exclude enemies of some kind, the caller needs an
    /// Entitas NoneOf chain on a new matcher, not on this shared one.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> EnemyType {
        get {
            if (_matcherEnemyType == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.EnemyType);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherEnemyType = matcher;
            }

            return _matcherEnemyType;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherGrounded;

    /// <summary>
    /// Matches entities with the Grounded component; removing that component from an entity stops
    /// it matching from then on.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Grounded {
        get {
            if (_matcherGrounded == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Grounded);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherGrounded = matcher;
            }

            return _matcherGrounded;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherKilled;

    /// <summary>
    /// Built once from the Killed index; each later read returns the stored matcher unchanged.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Killed {
        get {
            if (_matcherKilled == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Killed);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherKilled = matcher;
            }

            return _matcherKilled;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherLevel;

    /// <summary>
    /// Level and LevelView below are independent matchers; an entity needs the exact component each
    /// one names.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Level {
        get {
            if (_matcherLevel == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Level);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherLevel = matcher;
            }

            return _matcherLevel;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherLevelView;

    public static Entitas.IMatcher<CoreEntity> LevelView {
        get {
            if (_matcherLevelView == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.LevelView);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherLevelView = matcher;
            }

            return _matcherLevelView;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherLevelViewDisabled;

    /// <summary>
    /// Matches on the LevelViewDisabled index alone, whether or not the entity also has LevelView.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> LevelViewDisabled {
        get {
            if (_matcherLevelViewDisabled == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.LevelViewDisabled);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherLevelViewDisabled = matcher;
            }

            return _matcherLevelViewDisabled;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDelayedGameStateChange;

    /// <summary>
    /// Cached AllOf over DelayedGameStateChange; DelayedReviveStateChange further down is a
    /// separate index with its own matcher.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> DelayedGameStateChange {
        get {
            if (_matcherDelayedGameStateChange == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.DelayedGameStateChange);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDelayedGameStateChange = matcher;
            }

            return _matcherDelayedGameStateChange;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDestroy;

    /// <summary>
    /// Matches entities holding the Destroy component; like every property here it returns one
    /// shared instance after the first read.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Destroy {
        get {
            if (_matcherDestroy == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Destroy);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDestroy = matcher;
            }

            return _matcherDestroy;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherExpBonus;

    /// <summary>
    /// Builds an AllOf matcher over the ExpBonus index on first access and caches it in
    /// _matcherExpBonus.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> ExpBonus {
        get {
            if (_matcherExpBonus == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ExpBonus);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherExpBonus = matcher;
            }

            return _matcherExpBonus;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherExtraLifesChangeListener;

    /// <summary>
    /// ExtraLifesChangeListener and ExtraLifes below use different indices, so an entity holding
    /// ExtraLifes alone matches only the second.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> ExtraLifesChangeListener {
        get {
            if (_matcherExtraLifesChangeListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ExtraLifesChangeListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherExtraLifesChangeListener = matcher;
            }

            return _matcherExtraLifesChangeListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherExtraLifes;

    public static Entitas.IMatcher<CoreEntity> ExtraLifes {
        get {
            if (_matcherExtraLifes == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ExtraLifes);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherExtraLifes = matcher;
            }

            return _matcherExtraLifes;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPlayerDamagedListener;

    /// <summary>
    /// Single-index matcher for PlayerDamagedListener; the cast and componentNames step match every
    /// other property in this class.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> PlayerDamagedListener {
        get {
            if (_matcherPlayerDamagedListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PlayerDamagedListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPlayerDamagedListener = matcher;
            }

            return _matcherPlayerDamagedListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherImmortalityActive;

    /// <summary>
    /// ImmortalityActive and ImmortalityView are separate indices; the same split holds for the
    /// Invincibility pair after them.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> ImmortalityActive {
        get {
            if (_matcherImmortalityActive == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ImmortalityActive);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherImmortalityActive = matcher;
            }

            return _matcherImmortalityActive;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherImmortalityView;

    public static Entitas.IMatcher<CoreEntity> ImmortalityView {
        get {
            if (_matcherImmortalityView == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ImmortalityView);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherImmortalityView = matcher;
            }

            return _matcherImmortalityView;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherInvincibilityActive;

    /// <summary>
    /// Matches entities with InvincibilityActive; an entity holding only InvincibilityView does not
    /// match.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> InvincibilityActive {
        get {
            if (_matcherInvincibilityActive == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.InvincibilityActive);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherInvincibilityActive = matcher;
            }

            return _matcherInvincibilityActive;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherInvincibilityView;

    public static Entitas.IMatcher<CoreEntity> InvincibilityView {
        get {
            if (_matcherInvincibilityView == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.InvincibilityView);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherInvincibilityView = matcher;
            }

            return _matcherInvincibilityView;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherLootCoinChance;

    /// <summary>
    /// Built from the LootCoinChance index only; LootCoinDropped and LootCoinDroppedView follow
    /// with their own caches.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> LootCoinChance {
        get {
            if (_matcherLootCoinChance == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.LootCoinChance);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherLootCoinChance = matcher;
            }

            return _matcherLootCoinChance;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherLootCoinDropped;

    public static Entitas.IMatcher<CoreEntity> LootCoinDropped {
        get {
            if (_matcherLootCoinDropped == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.LootCoinDropped);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherLootCoinDropped = matcher;
            }

            return _matcherLootCoinDropped;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherLootCoinDroppedView;

    /// <summary>
    /// Matches entities holding LootCoinDroppedView, independent of whether LootCoinDropped is also
    /// present.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> LootCoinDroppedView {
        get {
            if (_matcherLootCoinDroppedView == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.LootCoinDroppedView);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherLootCoinDroppedView = matcher;
            }

            return _matcherLootCoinDroppedView;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPicked;

    /// <summary>
    /// Cached AllOf over the Picked index; after the first read the null check is false and the
    /// block is skipped.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Picked {
        get {
            if (_matcherPicked == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Picked);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPicked = matcher;
            }

            return _matcherPicked;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPickupCollision;

    /// <summary>
    /// PickupCollision, Pickup and PickupConfig each get their own static field, so reading one
    /// never builds the others.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> PickupCollision {
        get {
            if (_matcherPickupCollision == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PickupCollision);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPickupCollision = matcher;
            }

            return _matcherPickupCollision;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPickup;

    public static Entitas.IMatcher<CoreEntity> Pickup {
        get {
            if (_matcherPickup == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Pickup);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPickup = matcher;
            }

            return _matcherPickup;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPickupConfig;

    /// <summary>
    /// Matches entities with the PickupConfig component; pair it with Pickup through AllOf(params
    /// IMatcher) when both must be present.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> PickupConfig {
        get {
            if (_matcherPickupConfig == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PickupConfig);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPickupConfig = matcher;
            }

            return _matcherPickupConfig;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherSwitchCollision;

    /// <summary>
    /// Single-index matcher over SwitchCollision, separate from the general Collision matcher.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> SwitchCollision {
        get {
            if (_matcherSwitchCollision == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.SwitchCollision);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherSwitchCollision = matcher;
            }

            return _matcherSwitchCollision;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherVelocityModifierView;

    /// <summary>
    /// Matches entities that got a view through AddVelocityModifierView or
    /// ReplaceVelocityModifierView and stops matching after RemoveVelocityModifierView.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> VelocityModifierView {
        get {
            if (_matcherVelocityModifierView == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.VelocityModifierView);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherVelocityModifierView = matcher;
            }

            return _matcherVelocityModifierView;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherKillExperienceGained;

    /// <summary>
    /// Built once from the KillExperienceGained index and returned as the same object thereafter.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> KillExperienceGained {
        get {
            if (_matcherKillExperienceGained == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.KillExperienceGained);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherKillExperienceGained = matcher;
            }

            return _matcherKillExperienceGained;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCameraTarget;

    /// <summary>
    /// Matches entities with the CameraTarget component; nothing here limits how many entities may
    /// match at once.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> CameraTarget {
        get {
            if (_matcherCameraTarget == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CameraTarget);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCameraTarget = matcher;
            }

            return _matcherCameraTarget;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCurrencyView;

    public static Entitas.IMatcher<CoreEntity> CurrencyView {
        get {
            if (_matcherCurrencyView == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CurrencyView);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCurrencyView = matcher;
            }

            return _matcherCurrencyView;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCurrentEquippedSkin;

    /// <summary>
    /// Cached AllOf over the CurrentEquippedSkin index; SkinView further down is a different index.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> CurrentEquippedSkin {
        get {
            if (_matcherCurrentEquippedSkin == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CurrentEquippedSkin);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCurrentEquippedSkin = matcher;
            }

            return _matcherCurrentEquippedSkin;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherAcceleration;

    /// <summary>
    /// Acceleration, Speed, MaxVelocity and Velocity each have their own index, so an entity needs
    /// the named component to match each one.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Acceleration {
        get {
            if (_matcherAcceleration == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Acceleration);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherAcceleration = matcher;
            }

            return _matcherAcceleration;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDestinationTargetEntity;

    /// <summary>
    /// Matches on DestinationTargetEntity alone; MovementDestination and
    /// PreviousMovementDestination below are separate indices.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> DestinationTargetEntity {
        get {
            if (_matcherDestinationTargetEntity == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.DestinationTargetEntity);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDestinationTargetEntity = matcher;
            }

            return _matcherDestinationTargetEntity;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherFaceDestination;

    public static Entitas.IMatcher<CoreEntity> FaceDestination {
        get {
            if (_matcherFaceDestination == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.FaceDestination);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherFaceDestination = matcher;
            }

            return _matcherFaceDestination;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherFacingVelocity;

    /// <summary>
    /// FacingVelocity and FaceDestination are distinct components; each matcher checks only its own
    /// index.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> FacingVelocity {
        get {
            if (_matcherFacingVelocity == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.FacingVelocity);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherFacingVelocity = matcher;
            }

            return _matcherFacingVelocity;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherMaxVelocity;

    public static Entitas.IMatcher<CoreEntity> MaxVelocity {
        get {
            if (_matcherMaxVelocity == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.MaxVelocity);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherMaxVelocity = matcher;
            }

            return _matcherMaxVelocity;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherMovementDestination;

    /// <summary>
    /// Matches entities holding MovementDestination; an entity with only
    /// PreviousMovementDestination does not match.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> MovementDestination {
        get {
            if (_matcherMovementDestination == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.MovementDestination);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherMovementDestination = matcher;
            }

            return _matcherMovementDestination;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherMovementDirection;

    public static Entitas.IMatcher<CoreEntity> MovementDirection {
        get {
            if (_matcherMovementDirection == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.MovementDirection);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherMovementDirection = matcher;
            }

            return _matcherMovementDirection;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherMovementEase;

    /// <summary>
    /// Single-index AllOf over MovementEase, stored in _matcherMovementEase on first read.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> MovementEase {
        get {
            if (_matcherMovementEase == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.MovementEase);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherMovementEase = matcher;
            }

            return _matcherMovementEase;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPreviousMovementDestination;

    public static Entitas.IMatcher<CoreEntity> PreviousMovementDestination {
        get {
            if (_matcherPreviousMovementDestination == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PreviousMovementDestination);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPreviousMovementDestination = matcher;
            }

            return _matcherPreviousMovementDestination;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherRotationSpeed;

    /// <summary>
    /// Matches entities with RotationSpeed, whether or not they also carry Rotation or
    /// RotationTarget.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> RotationSpeed {
        get {
            if (_matcherRotationSpeed == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.RotationSpeed);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherRotationSpeed = matcher;
            }

            return _matcherRotationSpeed;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherRotationTarget;

    public static Entitas.IMatcher<CoreEntity> RotationTarget {
        get {
            if (_matcherRotationTarget == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.RotationTarget);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherRotationTarget = matcher;
            }

            return _matcherRotationTarget;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherSpeed;

    /// <summary>
    /// Speed and SpeedModifier are separate indices; combine them with AllOf(params IMatcher) when
    /// both are needed.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Speed {
        get {
            if (_matcherSpeed == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Speed);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherSpeed = matcher;
            }

            return _matcherSpeed;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherSpeedModifier;

    public static Entitas.IMatcher<CoreEntity> SpeedModifier {
        get {
            if (_matcherSpeedModifier == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.SpeedModifier);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherSpeedModifier = matcher;
            }

            return _matcherSpeedModifier;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherVelocityBasedTween;

    /// <summary>
    /// Matches entities after AddVelocityBasedTween or ReplaceVelocityBasedTween, and no longer
    /// after RemoveVelocityBasedTween.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> VelocityBasedTween {
        get {
            if (_matcherVelocityBasedTween == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.VelocityBasedTween);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherVelocityBasedTween = matcher;
            }

            return _matcherVelocityBasedTween;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherVelocity;

    /// <summary>
    /// Matches entities set up by AddVelocity or ReplaceVelocity; e.g. an entity given
    /// AddVelocity(2.5f) matches until RemoveVelocity is called.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Velocity {
        get {
            if (_matcherVelocity == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Velocity);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherVelocity = matcher;
            }

            return _matcherVelocity;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherNPCDisappeared;

    /// <summary>
    /// NPCDisappeared and NPCDisappearedListener use different indices, so having one does not make
    /// an entity match the other.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> NPCDisappeared {
        get {
            if (_matcherNPCDisappeared == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.NPCDisappeared);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherNPCDisappeared = matcher;
            }

            return _matcherNPCDisappeared;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherNPCDisappearedListener;

    public static Entitas.IMatcher<CoreEntity> NPCDisappearedListener {
        get {
            if (_matcherNPCDisappearedListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.NPCDisappearedListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherNPCDisappearedListener = matcher;
            }

            return _matcherNPCDisappearedListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherNPCMovingListener;

    /// <summary>
    /// Cached AllOf over the NPCMovingListener index, built on the first read of this property.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> NPCMovingListener {
        get {
            if (_matcherNPCMovingListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.NPCMovingListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherNPCMovingListener = matcher;
            }

            return _matcherNPCMovingListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherNPCScheduledMovesComonent;

    /// <summary>
    /// Matches on the NPCScheduledMovesComonent index exactly as named in CoreComponentsLookup.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> NPCScheduledMovesComonent {
        get {
            if (_matcherNPCScheduledMovesComonent == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.NPCScheduledMovesComonent);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherNPCScheduledMovesComonent = matcher;
            }

            return _matcherNPCScheduledMovesComonent;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPickupDroppingNPCCatched;

    /// <summary>
    /// PickupDroppingNPCCatched, PickupDroppingNPC and PickupDroppingNPCItemCount each cache their
    /// own matcher over their own index.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> PickupDroppingNPCCatched {
        get {
            if (_matcherPickupDroppingNPCCatched == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PickupDroppingNPCCatched);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPickupDroppingNPCCatched = matcher;
            }

            return _matcherPickupDroppingNPCCatched;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPickupDroppingNPC;

    public static Entitas.IMatcher<CoreEntity> PickupDroppingNPC {
        get {
            if (_matcherPickupDroppingNPC == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PickupDroppingNPC);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPickupDroppingNPC = matcher;
            }

            return _matcherPickupDroppingNPC;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPickupDroppingNPCItemCount;

    public static Entitas.IMatcher<CoreEntity> PickupDroppingNPCItemCount {
        get {
            if (_matcherPickupDroppingNPCItemCount == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PickupDroppingNPCItemCount);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPickupDroppingNPCItemCount = matcher;
            }

            return _matcherPickupDroppingNPCItemCount;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPickupDropRatio;

    /// <summary>
    /// Matches entities holding PickupDropRatio; the component's value plays no part in matching,
    /// only its presence.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> PickupDropRatio {
        get {
            if (_matcherPickupDropRatio == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PickupDropRatio);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPickupDropRatio = matcher;
            }

            return _matcherPickupDropRatio;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPlayerKilledListener;

    /// <summary>
    /// Single-index matcher over PlayerKilledListener; it is not tied to the Player matcher below.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> PlayerKilledListener {
        get {
            if (_matcherPlayerKilledListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PlayerKilledListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPlayerKilledListener = matcher;
            }

            return _matcherPlayerKilledListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPlayerMovementDestinationListener;

    public static Entitas.IMatcher<CoreEntity> PlayerMovementDestinationListener {
        get {
            if (_matcherPlayerMovementDestinationListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PlayerMovementDestinationListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPlayerMovementDestinationListener = matcher;
            }

            return _matcherPlayerMovementDestinationListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPlayerSpeedModifierListener;

    /// <summary>
    /// Matches entities with PlayerSpeedModifierListener, separate from the general SpeedModifier
    /// index.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> PlayerSpeedModifierListener {
        get {
            if (_matcherPlayerSpeedModifierListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PlayerSpeedModifierListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPlayerSpeedModifierListener = matcher;
            }

            return _matcherPlayerSpeedModifierListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPlayerTileCoordsListener;

    public static Entitas.IMatcher<CoreEntity> PlayerTileCoordsListener {
        get {
            if (_matcherPlayerTileCoordsListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.PlayerTileCoordsListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPlayerTileCoordsListener = matcher;
            }

            return _matcherPlayerTileCoordsListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherSkinView;

    /// <summary>
    /// Cached AllOf over SkinView; built once and returned unchanged on every later read.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> SkinView {
        get {
            if (_matcherSkinView == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.SkinView);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherSkinView = matcher;
            }

            return _matcherSkinView;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPlayer;

    /// <summary>
    /// Matches every entity holding the Player component; nothing here limits matching to a single
    /// entity.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Player {
        get {
            if (_matcherPlayer == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Player);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPlayer = matcher;
            }

            return _matcherPlayer;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPosition;

    /// <summary>
    /// Position matcher built once; pass it with Velocity to AllOf(params IMatcher) to select
    /// entities that have both.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Position);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherPrefab;

    public static Entitas.IMatcher<CoreEntity> Prefab {
        get {
            if (_matcherPrefab == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Prefab);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherPrefab = matcher;
            }

            return _matcherPrefab;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherDelayedReviveStateChange;

    /// <summary>
    /// Matches on DelayedReviveStateChange alone, independent of DelayedGameStateChange.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> DelayedReviveStateChange {
        get {
            if (_matcherDelayedReviveStateChange == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.DelayedReviveStateChange);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherDelayedReviveStateChange = matcher;
            }

            return _matcherDelayedReviveStateChange;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherRebuildBoard;

    /// <summary>
    /// RebuildBoard and RebuildBoardListener are separate indices with separate cached matchers.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> RebuildBoard {
        get {
            if (_matcherRebuildBoard == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.RebuildBoard);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherRebuildBoard = matcher;
            }

            return _matcherRebuildBoard;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherRebuildBoardListener;

    public static Entitas.IMatcher<CoreEntity> RebuildBoardListener {
        get {
            if (_matcherRebuildBoardListener == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.RebuildBoardListener);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherRebuildBoardListener = matcher;
            }

            return _matcherRebuildBoardListener;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherRoundPaused;

    /// <summary>
    /// Matches entities with the RoundPaused component; its presence alone decides the match.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> RoundPaused {
        get {
            if (_matcherRoundPaused == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.RoundPaused);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherRoundPaused = matcher;
            }

            return _matcherRoundPaused;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherBiomeSoundTimer;

    public static Entitas.IMatcher<CoreEntity> BiomeSoundTimer {
        get {
            if (_matcherBiomeSoundTimer == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.BiomeSoundTimer);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherBiomeSoundTimer = matcher;
            }

            return _matcherBiomeSoundTimer;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCharacterSoundsSet;

    /// <summary>
    /// Built from the CharacterSoundsSet index the first time it is read, then reused.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> CharacterSoundsSet {
        get {
            if (_matcherCharacterSoundsSet == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CharacterSoundsSet);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCharacterSoundsSet = matcher;
            }

            return _matcherCharacterSoundsSet;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherCyclesTimer;

    /// <summary>
    /// CyclesTimer, Timer and BiomeSoundTimer are three different indices; an entity given AddTimer
    /// matches only Timer.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> CyclesTimer {
        get {
            if (_matcherCyclesTimer == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.CyclesTimer);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherCyclesTimer = matcher;
            }

            return _matcherCyclesTimer;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherTimer;

    /// <summary>
    /// Matches entities after AddTimer or ReplaceTimer, e.g. AddTimer(3f) makes the entity match
    /// here until RemoveTimer is called.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Timer {
        get {
            if (_matcherTimer == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Timer);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherTimer = matcher;
            }

            return _matcherTimer;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherProjectile;

    /// <summary>
    /// Projectile matches its own index; RollingProjectile, StartProjectile and the other
    /// projectile matchers each need their own component.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Projectile {
        get {
            if (_matcherProjectile == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Projectile);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherProjectile = matcher;
            }

            return _matcherProjectile;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherRollingProjectile;

    public static Entitas.IMatcher<CoreEntity> RollingProjectile {
        get {
            if (_matcherRollingProjectile == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.RollingProjectile);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherRollingProjectile = matcher;
            }

            return _matcherRollingProjectile;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherScheduledStartProjectile;

    /// <summary>
    /// ScheduledStartProjectile and StartProjectile are different indices, so an entity with only
    /// the scheduled one does not match StartProjectile.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> ScheduledStartProjectile {
        get {
            if (_matcherScheduledStartProjectile == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ScheduledStartProjectile);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherScheduledStartProjectile = matcher;
            }

            return _matcherScheduledStartProjectile;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherShooterCycleTrapProjectile;

    /// <summary>
    /// Cached single-index matcher over ShooterCycleTrapProjectile, unrelated to the Trap matcher
    /// for matching purposes.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> ShooterCycleTrapProjectile {
        get {
            if (_matcherShooterCycleTrapProjectile == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ShooterCycleTrapProjectile);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherShooterCycleTrapProjectile = matcher;
            }

            return _matcherShooterCycleTrapProjectile;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherStartProjectile;

    public static Entitas.IMatcher<CoreEntity> StartProjectile {
        get {
            if (_matcherStartProjectile == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.StartProjectile);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherStartProjectile = matcher;
            }

            return _matcherStartProjectile;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherThreateningShooterTrap;

    /// <summary>
    /// Matches entities carrying ThreateningShooterTrap; having Trap as well is neither required
    /// nor excluded.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> ThreateningShooterTrap {
        get {
            if (_matcherThreateningShooterTrap == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.ThreateningShooterTrap);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherThreateningShooterTrap = matcher;
            }

            return _matcherThreateningShooterTrap;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherTrap;

    /// <summary>
    /// Matches entities whose isTrap was set to true and stops matching once isTrap is set to
    /// false.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> Trap {
        get {
            if (_matcherTrap == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.Trap);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherTrap = matcher;
            }

            return _matcherTrap;
        }
    }

    static Entitas.IMatcher<CoreEntity> _matcherTrapId;

    /// <summary>
    /// Matches entities after AddTrapId or ReplaceTrapId; the id value itself is not checked, only
    /// that the component is present.
    /// </summary>
    public static Entitas.IMatcher<CoreEntity> TrapId {
        get {
            if (_matcherTrapId == null) {
                var matcher = (Entitas.Matcher<CoreEntity>)Entitas.Matcher<CoreEntity>.AllOf(CoreComponentsLookup.TrapId);
                matcher.componentNames = CoreComponentsLookup.componentNames;
                _matcherTrapId = matcher;
            }

            return _matcherTrapId;
        }
    }

    /// <summary>
    /// Forwards to Entitas for an all-of query over raw indices, e.g.
    /// AllOf(CoreComponentsLookup.Position, CoreComponentsLookup.Velocity) matches entities having
    /// both; unlike the properties above the result is not cached and componentNames is not set
    /// here.
    /// </summary>
    public static Entitas.IAllOfMatcher<CoreEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<CoreEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers such as Position and Velocity into one all-of matcher; each call
    /// returns a new object, so a caller that queries often keeps its own reference.
    /// </summary>
    public static Entitas.IAllOfMatcher<CoreEntity> AllOf(params Entitas.IMatcher<CoreEntity>[] matchers) {
        return Entitas.Matcher<CoreEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Any-of over raw indices: an entity matches when it has at least one listed component, e.g.
    /// the Timer and CyclesTimer indices together match an entity that has either timer.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CoreEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<CoreEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher form of AnyOf; like the other three methods it builds a fresh matcher per call
    /// instead of reusing a static field.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CoreEntity> AnyOf(params Entitas.IMatcher<CoreEntity>[] matchers) {
        return Entitas.Matcher<CoreEntity>.AnyOf(matchers);
    }
}
