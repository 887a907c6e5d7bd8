/*
 * Stores the Core entities and exposes the components that exist at most once per context: camera
 * target, defeatable enemies spawned count, experience bonus, immortality and invincibility flags,
 * invincibility view, loot coin chance, player and round pause. Each accessor finds its entity
 * through a group matched on one component and read with GetSingleEntity, so the context's groups
 * are the only state these members share. Flag properties create or destroy a whole entity. Value
 * components use Set to create one holder, Replace to create or update it, and Remove to destroy
 * it.
 */
using Entitas;
using System;
using Zalvevex.Combat;
using Zalvevex.Effect.ExpBonus;
using Zalvevex.Effect.Invincibility;
using Zalvevex.Effect.LootCoin;

public sealed class CoreContext : Entitas.Context<CoreEntity>
{
    /// <summary>
    /// Static, so every CoreContext gives new entities the same factory, which hands each entity an
    /// UnsafeAERC as its retain counter; that counter counts retains without recording who holds
    /// them.
    /// </summary>
    static Func<IEntity, IAERC> aercFactory = (e) => new UnsafeAERC();

    /// <summary>
    /// Sizes each entity's component storage from CoreComponentsLookup.TotalComponents and passes
    /// the name and type tables through ContextInfo for messages and debugging; creation indices
    /// start at 0.
    /// </summary>
    public CoreContext() : base(
        CoreComponentsLookup.TotalComponents,
        0,
        new ContextInfo(
            "Core",
            CoreComponentsLookup.componentNames,
            CoreComponentsLookup.componentTypes
        ),
        aercFactory)
    {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity carries CameraTarget and throws when more than
    /// one does, so a second flagged entity made outside isCameraTarget breaks every later read.
    /// </summary>
    public CoreEntity cameraTargetEntity { get { return GetGroup(CoreMatcher.CameraTarget).GetSingleEntity(); } }
    /// <summary>
    /// The setter only acts when the requested state differs from the current one. With no target,
    /// true creates a fresh entity flagged CameraTarget, and a second true finds that entity and
    /// does nothing. False destroys the whole entity, so any other components on it go as well.
    /// </summary>
    public bool isCameraTarget { get { return cameraTargetEntity != null; } set { var entity = cameraTargetEntity; if (value != (entity != null)) { if (value) { CreateEntity().isCameraTarget = true; } else { entity.Destroy(); } } } }

    public CoreEntity defeatableEnemiesSpawnedEntity { get { return GetGroup(CoreMatcher.DefeatableEnemiesSpawned).GetSingleEntity(); } }
    /// <summary>
    /// Reads through the entity without a null check, so it throws NullReferenceException while
    /// hasDefeatableEnemiesSpawned is false.
    /// </summary>
    public DefeatableEnemiesSpawnedComponent defeatableEnemiesSpawned { get { return defeatableEnemiesSpawnedEntity.defeatableEnemiesSpawned; } }
    public bool hasDefeatableEnemiesSpawned { get { return defeatableEnemiesSpawnedEntity != null; } }

    /// <summary>
    /// Creates a new holder entity with the count and returns it. If a holder already exists, it
    /// throws EntitasException rather than create a second one, which GetSingleEntity could not
    /// read.
    /// </summary>
    public CoreEntity SetDefeatableEnemiesSpawned(int newNumber)
    {
        if (hasDefeatableEnemiesSpawned)
        {
            throw new EntitasException("Could not set DefeatableEnemiesSpawned!\n" + this + " already has an entity with Zalvevex.Combat.DefeatableEnemiesSpawnedComponent!",
                "You should check if the context already has a defeatableEnemiesSpawnedEntity before setting it or use context.ReplaceDefeatableEnemiesSpawned().");
        }
        var entity = CreateEntity();
        entity.AddDefeatableEnemiesSpawned(newNumber);
        return entity;
    }

    /// <summary>
    /// Works whether or not the holder exists. With none, it goes through
    /// SetDefeatableEnemiesSpawned. Otherwise it replaces the component on the existing entity, and
    /// groups see that as a replacement rather than a new entity.
    /// </summary>
    public void ReplaceDefeatableEnemiesSpawned(int newNumber)
    {
        var entity = defeatableEnemiesSpawnedEntity;
        if (entity == null)
        {
            entity = SetDefeatableEnemiesSpawned(newNumber);
        }
        else
        {
            entity.ReplaceDefeatableEnemiesSpawned(newNumber);
        }
    }

    /// <summary>
    /// Destroys the holder entity rather than removing only the component; with no holder, the call
    /// throws NullReferenceException.
    /// </summary>
    public void RemoveDefeatableEnemiesSpawned()
    {
        defeatableEnemiesSpawnedEntity.Destroy();
    }

    /// <summary>
    /// Follows the same create, replace and destroy rules as DefeatableEnemiesSpawned, carrying a
    /// float; the expBonus getter and RemoveExpBonus throw when no holder exists.
    /// </summary>
    public CoreEntity expBonusEntity { get { return GetGroup(CoreMatcher.ExpBonus).GetSingleEntity(); } }
    public ExpBonusComponent expBonus { get { return expBonusEntity.expBonus; } }
    public bool hasExpBonus { get { return expBonusEntity != null; } }

    public CoreEntity SetExpBonus(float newValue)
    {
        if (hasExpBonus)
        {
            throw new EntitasException("Could not set ExpBonus!\n" + this + " already has an entity with Zalvevex.Effect.ExpBonus.ExpBonusComponent!",
                "You should check if the context already has a expBonusEntity before setting it or use context.ReplaceExpBonus().");
        }
        var entity = CreateEntity();
        entity.AddExpBonus(newValue);
        return entity;
    }

    public void ReplaceExpBonus(float newValue)
    {
        var entity = expBonusEntity;
        if (entity == null)
        {
            entity = SetExpBonus(newValue);
        }
        else
        {
            entity.ReplaceExpBonus(newValue);
        }
    }

    public void RemoveExpBonus()
    {
        expBonusEntity.Destroy();
    }

    public CoreEntity immortalityActiveEntity { get { return GetGroup(CoreMatcher.ImmortalityActive).GetSingleEntity(); } }
    /// <summary>
    /// Uses the same toggle rule as isCameraTarget. Because false destroys the entity, any other
    /// component placed on the ImmortalityActive entity is lost with it.
    /// </summary>
    public bool isImmortalityActive { get { return immortalityActiveEntity != null; } set { var entity = immortalityActiveEntity; if (value != (entity != null)) { if (value) { CreateEntity().isImmortalityActive = true; } else { entity.Destroy(); } } } }

    public CoreEntity invincibilityActiveEntity { get { return GetGroup(CoreMatcher.InvincibilityActive).GetSingleEntity(); } }
    /// <summary>
    /// Uses the same toggle rule for invincibility; reading it costs a group lookup and a
    /// single-entity check each time.
    /// </summary>
    public bool isInvincibilityActive { get { return invincibilityActiveEntity != null; } set { var entity = invincibilityActiveEntity; if (value != (entity != null)) { if (value) { CreateEntity().isInvincibilityActive = true; } else { entity.Destroy(); } } } }

    public CoreEntity invincibilityViewEntity { get { return GetGroup(CoreMatcher.InvincibilityView).GetSingleEntity(); } }
    public InvincibilityViewComponent invincibilityView { get { return invincibilityViewEntity.invincibilityView; } }
    public bool hasInvincibilityView { get { return invincibilityViewEntity != null; } }

    /// <summary>
    /// Puts the IInvincibilityView reference on a new entity. ReplaceInvincibilityView later swaps
    /// in another instance on that same entity instead of creating a second one.
    /// </summary>
    public CoreEntity SetInvincibilityView(IInvincibilityView newInstance)
    {
        if (hasInvincibilityView)
        {
            throw new EntitasException("Could not set InvincibilityView!\n" + this + " already has an entity with Zalvevex.Effect.Invincibility.InvincibilityViewComponent!",
                "You should check if the context already has a invincibilityViewEntity before setting it or use context.ReplaceInvincibilityView().");
        }
        var entity = CreateEntity();
        entity.AddInvincibilityView(newInstance);
        return entity;
    }

    public void ReplaceInvincibilityView(IInvincibilityView newInstance)
    {
        var entity = invincibilityViewEntity;
        if (entity == null)
        {
            entity = SetInvincibilityView(newInstance);
        }
        else
        {
            entity.ReplaceInvincibilityView(newInstance);
        }
    }

    public void RemoveInvincibilityView()
    {
        invincibilityViewEntity.Destroy();
    }

    /// <summary>
    /// Follows the same create, replace and destroy rules, with a float chance; the lootCoinChance
    /// getter throws when no holder exists.
    /// </summary>
    public CoreEntity lootCoinChanceEntity { get { return GetGroup(CoreMatcher.LootCoinChance).GetSingleEntity(); } }
    public LootCoinChanceComponent lootCoinChance { get { return lootCoinChanceEntity.lootCoinChance; } }
    public bool hasLootCoinChance { get { return lootCoinChanceEntity != null; } }

    public CoreEntity SetLootCoinChance(float newValue)
    {
        if (hasLootCoinChance)
        {
            throw new EntitasException("Could not set LootCoinChance!\n" + this + " already has an entity with Zalvevex.Effect.LootCoin.LootCoinChanceComponent!",
                "You should check if the context already has a lootCoinChanceEntity before setting it or use context.ReplaceLootCoinChance().");
        }
        var entity = CreateEntity();
        entity.AddLootCoinChance(newValue);
        return entity;
    }

    public void ReplaceLootCoinChance(float newValue)
    {
        var entity = lootCoinChanceEntity;
        if (entity == null)
        {
            entity = SetLootCoinChance(newValue);
        }
        else
        {
            entity.ReplaceLootCoinChance(newValue);
        }
    }

    public void RemoveLootCoinChance()
    {
        lootCoinChanceEntity.Destroy();
    }

    public CoreEntity playerEntity { get { return GetGroup(CoreMatcher.Player).GetSingleEntity(); } }
    /// <summary>
    /// Tracks one player entity. Setting false destroys that entity with all its components, not
    /// just the flag.
    /// </summary>
    public bool isPlayer { get { return playerEntity != null; } set { var entity = playerEntity; if (value != (entity != null)) { if (value) { CreateEntity().isPlayer = true; } else { entity.Destroy(); } } } }

    public CoreEntity roundPausedEntity { get { return GetGroup(CoreMatcher.RoundPaused).GetSingleEntity(); } }
    /// <summary>
    /// Pause state is the existence of one entity, so toggling it creates or destroys that entity.
    /// </summary>
    public bool isRoundPaused { get { return roundPausedEntity != null; } set { var entity = roundPausedEntity; if (value != (entity != null)) { if (value) { CreateEntity().isRoundPaused = true; } else { entity.Destroy(); } } } }
}
