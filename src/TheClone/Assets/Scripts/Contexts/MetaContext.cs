/*
 * Exposes the Meta context's single-instance components as context-level members, so callers can
 * read or write one shared value without holding an entity. Each value lives on its own entity,
 * which is found through a cached group for its matcher. GetSingleEntity returns that entity,
 * returns null for an empty group, and throws when two entities match. A value component has three
 * calls: SetX creates its entity and throws if one exists, ReplaceX updates it or falls back to
 * SetX, and RemoveX destroys the entity. Flag components instead use a bool property whose setter
 * creates a bare flagged entity or destroys the existing one.
 */
using System;
using Entitas;
using Zalvevex;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Effect.Pickup;
using Zalvevex.Experience;
using Zalvevex.Gacha;
using Zalvevex.GameVersion;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.MetaLevel;
using Zalvevex.Inventory.Skins;
using Zalvevex.DailyOffer;
using Zalvevex.Purchases;
using Zalvevex.Effect;
using Zalvevex.Quests;
using Zalvevex.Quality;
using Zalvevex.Revive;
using Zalvevex.RateUs;
using Zalvevex.Round;

/// <summary>
/// Every accessor below looks up its group on each call instead of keeping an entity field. A
/// singleton that has been destroyed has already left its group, so it is not handed back on the
/// next lookup.
/// </summary>
public sealed class MetaContext : Entitas.Context<MetaEntity> {

    /// <summary>
    /// 120 is passed as the total component count, which sizes each entity's component slots. It
    /// must exceed the highest index in MetaComponentsLookup, or adding that component goes out of
    /// range. 0 is the creation index given to the first entity.
    /// </summary>
    public MetaContext() : base(120,
        0,
        new ContextInfo("Meta",
                        MetaComponentsLookup.componentNames,
                        MetaComponentsLookup.componentTypes),
        entity => new UnsafeAERC()
            ) { }

    /// <summary>
    /// GetGroup hands back the group the context keeps for this matcher, so repeated calls reuse
    /// one group instead of rescanning entities. GetSingleEntity throws if two entities carry the
    /// flag, for example when code flags an entity directly instead of going through the setter
    /// below.
    /// </summary>
    public MetaEntity coinsAdAvailableEntity { get { return GetGroup(MetaMatcher.CoinsAdAvailable).GetSingleEntity(); } }
    /// <summary>
    /// Presence of the flagged entity is the whole state. The property holds no field and reads
    /// from the group each time.
    /// </summary>
    public bool isCoinsAdAvailable {
        get { return coinsAdAvailableEntity != null; }
        set {
            var entity = coinsAdAvailableEntity;
            // Acts only when the requested state differs from the current one. Setting true while
            // an entity exists, or false while none does, does nothing, so at most one flagged
            // entity exists and the group lookup does not throw.
            if(value != (entity != null)) {
                if(value) {
                    // The new entity carries only this flag, so destroying it later removes
                    // nothing else.
                    CreateEntity().isCoinsAdAvailable = true;
                } else {
                    // Destroys the whole entity, not just the flag. If the flag had been put on an
                    // entity that also holds other components, those are lost with it.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Returns null when no date has been set. This null is what hasCoinsAdAvailableDate tests and
    /// what ReplaceCoinsAdAvailableDate branches on.
    /// </summary>
    public MetaEntity coinsAdAvailableDateEntity { get { return GetGroup(MetaMatcher.CoinsAdAvailableDate).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences the entity without a check. Reading it while hasCoinsAdAvailableDate is false
    /// throws NullReferenceException, so test first.
    /// </summary>
    public global::Zalvevex.Purchases.CoinsAdAvailableDateComponent coinsAdAvailableDate { get { return coinsAdAvailableDateEntity.coinsAdAvailableDate; } }
    public bool hasCoinsAdAvailableDate { get { return coinsAdAvailableDateEntity != null; } }

    public MetaEntity SetCoinsAdAvailableDate(global::System.DateTime newValue) {
        if(hasCoinsAdAvailableDate) {
            // Refuses to create a second holder, because two matching entities would make every
            // later GetSingleEntity lookup for this matcher throw.
            throw new EntitasException("Could not set CoinsAdAvailableDate!\n" + this + " already has an entity with Zalvevex.Purchases.CoinsAdAvailableDateComponent!",
                "You should check if the context already has a coinsAdAvailableDateEntity before setting it or use context.ReplaceCoinsAdAvailableDate().");
        }
        // Each singleton gets a fresh entity. The date is not attached to an existing entity such
        // as the CoinsAdAvailable flag entity.
        var entity = CreateEntity();
        entity.AddCoinsAdAvailableDate(newValue);
        return entity;
    }

    /// <summary>
    /// Works as an upsert. With no entity it falls through to SetCoinsAdAvailableDate, whose guard
    /// passes because the same lookup has just returned null. Otherwise it updates the existing
    /// entity in place.
    /// </summary>
    public void ReplaceCoinsAdAvailableDate(global::System.DateTime newValue) {
        var entity = coinsAdAvailableDateEntity;
        if(entity == null) {
            entity = SetCoinsAdAvailableDate(newValue);
        } else {
            // Replacing on the existing entity keeps the same entity, so anything that holds a
            // reference to it sees the new date.
            entity.ReplaceCoinsAdAvailableDate(newValue);
        }
    }

    public void RemoveCoinsAdAvailableDate() {
        // Precondition: a date entity must exist. With none, the getter returns null and calling
        // Destroy on it throws NullReferenceException.
        coinsAdAvailableDateEntity.Destroy();
    }

    public MetaEntity coinsMultiplierEntity { get { return GetGroup(MetaMatcher.CoinsMultiplier).GetSingleEntity(); } }
    public global::Zalvevex.Inventory.Currency.CoinsMultiplierComponent coinsMultiplier { get { return coinsMultiplierEntity.coinsMultiplier; } }
    public bool hasCoinsMultiplier { get { return coinsMultiplierEntity != null; } }

    /// <summary>
    /// Example: on an empty context, SetCoinsMultiplier(1.5f) creates one entity holding 1.5 and
    /// returns it so the caller can add more to it.
    /// </summary>
    public MetaEntity SetCoinsMultiplier(float newValue) {
        if(hasCoinsMultiplier) {
            // A second SetCoinsMultiplier call, for instance from a repeated initialization,
            // throws here. Use ReplaceCoinsMultiplier when the value may already be present.
            throw new EntitasException("Could not set CoinsMultiplier!\n" + this + " already has an entity with Zalvevex.Inventory.Currency.CoinsMultiplierComponent!",
                "You should check if the context already has a coinsMultiplierEntity before setting it or use context.ReplaceCoinsMultiplier().");
        }
        var entity = CreateEntity();
        entity.AddCoinsMultiplier(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceCoinsMultiplier(2f) after the 1.5 above finds that entity and replaces its
    /// value. The context still holds exactly one multiplier entity.
    /// </summary>
    public void ReplaceCoinsMultiplier(float newValue) {
        var entity = coinsMultiplierEntity;
        if(entity == null) {
            entity = SetCoinsMultiplier(newValue);
        } else {
            entity.ReplaceCoinsMultiplier(newValue);
        }
    }

    /// <summary>
    /// Afterwards hasCoinsMultiplier is false, and coinsMultiplier throws until a Set or Replace
    /// runs again.
    /// </summary>
    public void RemoveCoinsMultiplier() {
        coinsMultiplierEntity.Destroy();
    }

    public MetaEntity countSpawnConditionEntity { get { return GetGroup(MetaMatcher.CountSpawnCondition).GetSingleEntity(); } }
    public global::Zalvevex.Board.CountSpawnConditionComponent countSpawnCondition { get { return countSpawnConditionEntity.countSpawnCondition; } }
    public bool hasCountSpawnCondition { get { return countSpawnConditionEntity != null; } }

    /// <summary>
    /// The dictionary goes straight to AddCountSpawnCondition. This method does not check it for
    /// null or for being empty.
    /// </summary>
    public MetaEntity SetCountSpawnCondition(global::System.Collections.Generic.Dictionary<UnityEngine.ScriptableObject,int> newValues) {
        if(hasCountSpawnCondition) {
            throw new EntitasException("Could not set CountSpawnCondition!\n" + this + " already has an entity with Zalvevex.Board.CountSpawnConditionComponent!",
                "You should check if the context already has a countSpawnConditionEntity before setting it or use context.ReplaceCountSpawnCondition().");
        }
        var entity = CreateEntity();
        entity.AddCountSpawnCondition(newValues);
        return entity;
    }

    /// <summary>
    /// Passing a different dictionary changes what the component refers to. Editing entries of the
    /// current dictionary in place does not call this method, so no replace happens for such edits.
    /// </summary>
    public void ReplaceCountSpawnCondition(global::System.Collections.Generic.Dictionary<UnityEngine.ScriptableObject,int> newValues) {
        var entity = countSpawnConditionEntity;
        if(entity == null) {
            entity = SetCountSpawnCondition(newValues);
        } else {
            entity.ReplaceCountSpawnCondition(newValues);
        }
    }

    /// <summary>
    /// Destroys the entity that holds the counts. Calling this when hasCountSpawnCondition is false
    /// throws NullReferenceException.
    /// </summary>
    public void RemoveCountSpawnCondition() {
        countSpawnConditionEntity.Destroy();
    }

    public MetaEntity currencyEntity { get { return GetGroup(MetaMatcher.Currency).GetSingleEntity(); } }
    public global::Zalvevex.Inventory.Currency.CurrencyComponent currency { get { return currencyEntity.currency; } }
    public bool hasCurrency { get { return currencyEntity != null; } }

    /// <summary>
    /// Takes a SecureInt. This class does no arithmetic on it, so a change of balance here means
    /// reading currency, computing the new value and calling ReplaceCurrency.
    /// </summary>
    public MetaEntity SetCurrency(global::Zalvevex.Common.SecureInt newValue) {
        if(hasCurrency) {
            throw new EntitasException("Could not set Currency!\n" + this + " already has an entity with Zalvevex.Inventory.Currency.CurrencyComponent!",
                "You should check if the context already has a currencyEntity before setting it or use context.ReplaceCurrency().");
        }
        var entity = CreateEntity();
        entity.AddCurrency(newValue);
        return entity;
    }

    /// <summary>
    /// The usual path for balance changes. The first call on an empty context creates the currency
    /// entity through SetCurrency, and later calls update that same entity.
    /// </summary>
    public void ReplaceCurrency(global::Zalvevex.Common.SecureInt newValue) {
        var entity = currencyEntity;
        if(entity == null) {
            entity = SetCurrency(newValue);
        } else {
            entity.ReplaceCurrency(newValue);
        }
    }

    /// <summary>
    /// Removing the entity leaves no currency at all. Later reads of currency throw until it is set
    /// again.
    /// </summary>
    public void RemoveCurrency() {
        currencyEntity.Destroy();
    }

    public MetaEntity currentBiomeEntity { get { return GetGroup(MetaMatcher.CurrentBiome).GetSingleEntity(); } }
    public global::Zalvevex.Board.CurrentBiomeComponent currentBiome { get { return currentBiomeEntity.currentBiome; } }
    public bool hasCurrentBiome { get { return currentBiomeEntity != null; } }

    /// <summary>
    /// The biome and its start distance are stored together on one component, so
    /// ReplaceCurrentBiome always changes both at once.
    /// </summary>
    public MetaEntity SetCurrentBiome(global::Zalvevex.Board.Biome newValue, float newStartDistance) {
        if(hasCurrentBiome) {
            throw new EntitasException("Could not set CurrentBiome!\n" + this + " already has an entity with Zalvevex.Board.CurrentBiomeComponent!",
                "You should check if the context already has a currentBiomeEntity before setting it or use context.ReplaceCurrentBiome().");
        }
        var entity = CreateEntity();
        entity.AddCurrentBiome(newValue, newStartDistance);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceCurrentBiome(b, 250f) after SetCurrentBiome(a, 0f) leaves one entity holding
    /// b and 250. Nothing here copies the old biome into PreviousBiome; that takes a separate call.
    /// </summary>
    public void ReplaceCurrentBiome(global::Zalvevex.Board.Biome newValue, float newStartDistance) {
        var entity = currentBiomeEntity;
        if(entity == null) {
            entity = SetCurrentBiome(newValue, newStartDistance);
        } else {
            entity.ReplaceCurrentBiome(newValue, newStartDistance);
        }
    }

    /// <summary>
    /// Precondition: hasCurrentBiome must be true, or Destroy runs on null and throws.
    /// </summary>
    public void RemoveCurrentBiome() {
        currentBiomeEntity.Destroy();
    }

    public MetaEntity currentDailyOfferEntity { get { return GetGroup(MetaMatcher.CurrentDailyOffer).GetSingleEntity(); } }
    public global::Zalvevex.DailyOffer.CurrentDailyOfferComponent currentDailyOffer { get { return currentDailyOfferEntity.currentDailyOffer; } }
    public bool hasCurrentDailyOffer { get { return currentDailyOfferEntity != null; } }

    /// <summary>
    /// The offer list goes to the component unchecked. An empty list still creates the entity, so
    /// hasCurrentDailyOffer becomes true even with zero offers.
    /// </summary>
    public MetaEntity SetCurrentDailyOffer(global::System.Collections.Generic.List<global::Zalvevex.Purchases.ShopItem> newOffers) {
        if(hasCurrentDailyOffer) {
            throw new EntitasException("Could not set CurrentDailyOffer!\n" + this + " already has an entity with Zalvevex.DailyOffer.CurrentDailyOfferComponent!",
                "You should check if the context already has a currentDailyOfferEntity before setting it or use context.ReplaceCurrentDailyOffer().");
        }
        var entity = CreateEntity();
        entity.AddCurrentDailyOffer(newOffers);
        return entity;
    }

    /// <summary>
    /// Swapping in a new list uses the replace path. Adding items to the current list directly does
    /// not call this method.
    /// </summary>
    public void ReplaceCurrentDailyOffer(global::System.Collections.Generic.List<global::Zalvevex.Purchases.ShopItem> newOffers) {
        var entity = currentDailyOfferEntity;
        if(entity == null) {
            entity = SetCurrentDailyOffer(newOffers);
        } else {
            entity.ReplaceCurrentDailyOffer(newOffers);
        }
    }

    /// <summary>
    /// Afterwards hasCurrentDailyOffer is false, which differs from holding an empty list.
    /// </summary>
    public void RemoveCurrentDailyOffer() {
        currentDailyOfferEntity.Destroy();
    }

    public MetaEntity distanceIntervalSpawnConditionEntity { get { return GetGroup(MetaMatcher.DistanceIntervalSpawnCondition).GetSingleEntity(); } }
    public global::Zalvevex.Board.DistanceIntervalSpawnConditionComponent distanceIntervalSpawnCondition { get { return distanceIntervalSpawnConditionEntity.distanceIntervalSpawnCondition; } }
    public bool hasDistanceIntervalSpawnCondition { get { return distanceIntervalSpawnConditionEntity != null; } }

    /// <summary>
    /// Uses the same dictionary type as CountSpawnCondition, but it is a separate component with
    /// its own entity and group. The two dictionaries are not linked by this class.
    /// </summary>
    public MetaEntity SetDistanceIntervalSpawnCondition(global::System.Collections.Generic.Dictionary<UnityEngine.ScriptableObject,int> newValues) {
        if(hasDistanceIntervalSpawnCondition) {
            throw new EntitasException("Could not set DistanceIntervalSpawnCondition!\n" + this + " already has an entity with Zalvevex.Board.DistanceIntervalSpawnConditionComponent!",
                "You should check if the context already has a distanceIntervalSpawnConditionEntity before setting it or use context.ReplaceDistanceIntervalSpawnCondition().");
        }
        var entity = CreateEntity();
        entity.AddDistanceIntervalSpawnCondition(newValues);
        return entity;
    }

    /// <summary>
    /// Updates only this condition. CountSpawnCondition and the zone conditions keep their entities
    /// and values.
    /// </summary>
    public void ReplaceDistanceIntervalSpawnCondition(global::System.Collections.Generic.Dictionary<UnityEngine.ScriptableObject,int> newValues) {
        var entity = distanceIntervalSpawnConditionEntity;
        if(entity == null) {
            entity = SetDistanceIntervalSpawnCondition(newValues);
        } else {
            entity.ReplaceDistanceIntervalSpawnCondition(newValues);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when no such entity exists.
    /// </summary>
    public void RemoveDistanceIntervalSpawnCondition() {
        distanceIntervalSpawnConditionEntity.Destroy();
    }

    public MetaEntity experienceChangedEntity { get { return GetGroup(MetaMatcher.ExperienceChanged).GetSingleEntity(); } }
    public global::Zalvevex.Experience.ExperienceChangedComponent experienceChanged { get { return experienceChangedEntity.experienceChanged; } }
    public bool hasExperienceChanged { get { return experienceChangedEntity != null; } }

    /// <summary>
    /// Stores both the previous and the new experience on one entity. Example:
    /// SetExperienceChanged(40, 65) records a step from 40 to 65.
    /// </summary>
    public MetaEntity SetExperienceChanged(int newOldValue, int newNewValue) {
        if(hasExperienceChanged) {
            // A second change in the same pass throws here if it uses Set while the first entity
            // still exists.
            throw new EntitasException("Could not set ExperienceChanged!\n" + this + " already has an entity with Zalvevex.Experience.ExperienceChangedComponent!",
                "You should check if the context already has a experienceChangedEntity before setting it or use context.ReplaceExperienceChanged().");
        }
        var entity = CreateEntity();
        entity.AddExperienceChanged(newOldValue, newNewValue);
        return entity;
    }

    /// <summary>
    /// Overwrites both values. Replace(65, 90) after Set(40, 65) leaves 65 and 90, so the first
    /// step's 40 is no longer visible.
    /// </summary>
    public void ReplaceExperienceChanged(int newOldValue, int newNewValue) {
        var entity = experienceChangedEntity;
        if(entity == null) {
            entity = SetExperienceChanged(newOldValue, newNewValue);
        } else {
            entity.ReplaceExperienceChanged(newOldValue, newNewValue);
        }
    }

    /// <summary>
    /// Destroying it lets the next change go through SetExperienceChanged without throwing.
    /// </summary>
    public void RemoveExperienceChanged() {
        experienceChangedEntity.Destroy();
    }

    public MetaEntity experienceEntity { get { return GetGroup(MetaMatcher.Experience).GetSingleEntity(); } }
    public global::Zalvevex.Experience.ExperienceComponent experience { get { return experienceEntity.experience; } }
    public bool hasExperience { get { return experienceEntity != null; } }

    /// <summary>
    /// Holds the running total as a SecureInt, separate from ExperienceChanged. Setting one does
    /// not touch the other.
    /// </summary>
    public MetaEntity SetExperience(global::Zalvevex.Common.SecureInt newValue) {
        if(hasExperience) {
            throw new EntitasException("Could not set Experience!\n" + this + " already has an entity with Zalvevex.Experience.ExperienceComponent!",
                "You should check if the context already has a experienceEntity before setting it or use context.ReplaceExperience().");
        }
        var entity = CreateEntity();
        entity.AddExperience(newValue);
        return entity;
    }

    /// <summary>
    /// Updating the total here does not create an ExperienceChanged entry; that needs its own call.
    /// </summary>
    public void ReplaceExperience(global::Zalvevex.Common.SecureInt newValue) {
        var entity = experienceEntity;
        if(entity == null) {
            entity = SetExperience(newValue);
        } else {
            entity.ReplaceExperience(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasExperience is false.
    /// </summary>
    public void RemoveExperience() {
        experienceEntity.Destroy();
    }

    public MetaEntity experienceMultiplierEntity { get { return GetGroup(MetaMatcher.ExperienceMultiplier).GetSingleEntity(); } }
    public global::Zalvevex.Experience.ExperienceMultiplierComponent experienceMultiplier { get { return experienceMultiplierEntity.experienceMultiplier; } }
    public bool hasExperienceMultiplier { get { return experienceMultiplierEntity != null; } }

    /// <summary>
    /// A plain float. This method does not check its range, so 0 or a negative value is stored as
    /// passed.
    /// </summary>
    public MetaEntity SetExperienceMultiplier(float newValue) {
        if(hasExperienceMultiplier) {
            throw new EntitasException("Could not set ExperienceMultiplier!\n" + this + " already has an entity with Zalvevex.Experience.ExperienceMultiplierComponent!",
                "You should check if the context already has a experienceMultiplierEntity before setting it or use context.ReplaceExperienceMultiplier().");
        }
        var entity = CreateEntity();
        entity.AddExperienceMultiplier(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceExperienceMultiplier(2f) on an empty context creates the entity holding 2,
    /// and a later call with 1f updates that entity.
    /// </summary>
    public void ReplaceExperienceMultiplier(float newValue) {
        var entity = experienceMultiplierEntity;
        if(entity == null) {
            entity = SetExperienceMultiplier(newValue);
        } else {
            entity.ReplaceExperienceMultiplier(newValue);
        }
    }

    /// <summary>
    /// Afterwards experienceMultiplier throws until it is set again, so readers should test
    /// hasExperienceMultiplier first.
    /// </summary>
    public void RemoveExperienceMultiplier() {
        experienceMultiplierEntity.Destroy();
    }

    public MetaEntity extraLifeCountEntity { get { return GetGroup(MetaMatcher.ExtraLifeCount).GetSingleEntity(); } }
    public global::Zalvevex.Effect.Pickup.ExtraLifeCountComponent extraLifeCount { get { return extraLifeCountEntity.extraLifeCount; } }
    public bool hasExtraLifeCount { get { return extraLifeCountEntity != null; } }

    /// <summary>
    /// An int count with no range check; a negative value is stored as given.
    /// </summary>
    public MetaEntity SetExtraLifeCount(int newValue) {
        if(hasExtraLifeCount) {
            throw new EntitasException("Could not set ExtraLifeCount!\n" + this + " already has an entity with Zalvevex.Effect.Pickup.ExtraLifeCountComponent!",
                "You should check if the context already has a extraLifeCountEntity before setting it or use context.ReplaceExtraLifeCount().");
        }
        var entity = CreateEntity();
        entity.AddExtraLifeCount(newValue);
        return entity;
    }

    /// <summary>
    /// Example: to go from 2 to 3 extra lives, read extraLifeCount, then call
    /// ReplaceExtraLifeCount(3). The count is not incremented here.
    /// </summary>
    public void ReplaceExtraLifeCount(int newValue) {
        var entity = extraLifeCountEntity;
        if(entity == null) {
            entity = SetExtraLifeCount(newValue);
        } else {
            entity.ReplaceExtraLifeCount(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasExtraLifeCount must be true.
    /// </summary>
    public void RemoveExtraLifeCount() {
        extraLifeCountEntity.Destroy();
    }

    /// <summary>
    /// Same lookup pattern as the other flags. It throws if two entities carry this flag.
    /// </summary>
    public MetaEntity freeCoinsAvailableEntity { get { return GetGroup(MetaMatcher.FreeCoinsAvailable).GetSingleEntity(); } }
    public bool isFreeCoinsAvailable {
        get { return freeCoinsAvailableEntity != null; }
        set {
            var entity = freeCoinsAvailableEntity;
            // Example: isFreeCoinsAvailable = false on an empty context gives entity null and
            // (entity != null) false, which equals value. Nothing runs, so Destroy is never called
            // on null.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().isFreeCoinsAvailable = true;
                } else {
                    // Removes the entity that carries the flag and every other component on it.
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity freeCoinsAvailableDateEntity { get { return GetGroup(MetaMatcher.FreeCoinsAvailableDate).GetSingleEntity(); } }
    public global::Zalvevex.Purchases.FreeCoinsAvailableDateComponent freeCoinsAvailableDate { get { return freeCoinsAvailableDateEntity.freeCoinsAvailableDate; } }
    public bool hasFreeCoinsAvailableDate { get { return freeCoinsAvailableDateEntity != null; } }

    /// <summary>
    /// DateTime is a struct, so the value passed in is copied. Changing the caller's variable
    /// afterwards has no effect on the stored date.
    /// </summary>
    public MetaEntity SetFreeCoinsAvailableDate(global::System.DateTime newValue) {
        if(hasFreeCoinsAvailableDate) {
            throw new EntitasException("Could not set FreeCoinsAvailableDate!\n" + this + " already has an entity with Zalvevex.Purchases.FreeCoinsAvailableDateComponent!",
                "You should check if the context already has a freeCoinsAvailableDateEntity before setting it or use context.ReplaceFreeCoinsAvailableDate().");
        }
        var entity = CreateEntity();
        entity.AddFreeCoinsAvailableDate(newValue);
        return entity;
    }

    /// <summary>
    /// Upsert for the date. Keeping the date and the isFreeCoinsAvailable flag in agreement is up
    /// to the caller, because they sit on separate entities.
    /// </summary>
    public void ReplaceFreeCoinsAvailableDate(global::System.DateTime newValue) {
        var entity = freeCoinsAvailableDateEntity;
        if(entity == null) {
            entity = SetFreeCoinsAvailableDate(newValue);
        } else {
            entity.ReplaceFreeCoinsAvailableDate(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when no date entity exists.
    /// </summary>
    public void RemoveFreeCoinsAvailableDate() {
        freeCoinsAvailableDateEntity.Destroy();
    }

    public MetaEntity freeCoinsAvailableListenerEntity { get { return GetGroup(MetaMatcher.FreeCoinsAvailableListener).GetSingleEntity(); } }
    public global::Zalvevex.Purchases.FreeCoinsAvailableListenerComponent freeCoinsAvailableListener { get { return freeCoinsAvailableListenerEntity.freeCoinsAvailableListener; } }
    public bool hasFreeCoinsAvailableListener { get { return freeCoinsAvailableListenerEntity != null; } }

    /// <summary>
    /// Holds a single listener reference. A second listener cannot be added through Set while one
    /// exists.
    /// </summary>
    public MetaEntity SetFreeCoinsAvailableListener(global::Zalvevex.Purchases.IFreeCoinsAvailableListener newListener) {
        if(hasFreeCoinsAvailableListener) {
            throw new EntitasException("Could not set FreeCoinsAvailableListener!\n" + this + " already has an entity with Zalvevex.Purchases.FreeCoinsAvailableListenerComponent!",
                "You should check if the context already has a freeCoinsAvailableListenerEntity before setting it or use context.ReplaceFreeCoinsAvailableListener().");
        }
        var entity = CreateEntity();
        entity.AddFreeCoinsAvailableListener(newListener);
        return entity;
    }

    /// <summary>
    /// Replacing drops the previous listener from the component, so only the latest one can be
    /// reached through freeCoinsAvailableListener.
    /// </summary>
    public void ReplaceFreeCoinsAvailableListener(global::Zalvevex.Purchases.IFreeCoinsAvailableListener newListener) {
        var entity = freeCoinsAvailableListenerEntity;
        if(entity == null) {
            entity = SetFreeCoinsAvailableListener(newListener);
        } else {
            entity.ReplaceFreeCoinsAvailableListener(newListener);
        }
    }

    /// <summary>
    /// Destroying the entity removes the listener along with it.
    /// </summary>
    public void RemoveFreeCoinsAvailableListener() {
        freeCoinsAvailableListenerEntity.Destroy();
    }

    public MetaEntity gachaStateEntity { get { return GetGroup(MetaMatcher.GachaState).GetSingleEntity(); } }
    public global::Zalvevex.Gacha.GachaStateComponent gachaState { get { return gachaStateEntity.gachaState; } }
    public bool hasGachaState { get { return gachaStateEntity != null; } }

    /// <summary>
    /// The GachaState value is stored on a new entity. This method does not validate it.
    /// </summary>
    public MetaEntity SetGachaState(global::Zalvevex.Gacha.GachaState newValue) {
        if(hasGachaState) {
            throw new EntitasException("Could not set GachaState!\n" + this + " already has an entity with Zalvevex.Gacha.GachaStateComponent!",
                "You should check if the context already has a gachaStateEntity before setting it or use context.ReplaceGachaState().");
        }
        var entity = CreateEntity();
        entity.AddGachaState(newValue);
        return entity;
    }

    /// <summary>
    /// Example: the first call creates the gacha state entity, and each later call updates that
    /// same entity in place.
    /// </summary>
    public void ReplaceGachaState(global::Zalvevex.Gacha.GachaState newValue) {
        var entity = gachaStateEntity;
        if(entity == null) {
            entity = SetGachaState(newValue);
        } else {
            entity.ReplaceGachaState(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasGachaState is false.
    /// </summary>
    public void RemoveGachaState() {
        gachaStateEntity.Destroy();
    }

    public MetaEntity gameStateEntity { get { return GetGroup(MetaMatcher.GameState).GetSingleEntity(); } }
    public global::Zalvevex.GameStateComponent gameState { get { return gameStateEntity.gameState; } }
    public bool hasGameState { get { return gameStateEntity != null; } }

    /// <summary>
    /// The caller supplies both the previous and the current state. Neither Set nor Replace derives
    /// newPrevious from the stored value.
    /// </summary>
    public MetaEntity SetGameState(global::Zalvevex.GameState newPrevious, global::Zalvevex.GameState newCurrent) {
        if(hasGameState) {
            throw new EntitasException("Could not set GameState!\n" + this + " already has an entity with Zalvevex.GameStateComponent!",
                "You should check if the context already has a gameStateEntity before setting it or use context.ReplaceGameState().");
        }
        var entity = CreateEntity();
        entity.AddGameState(newPrevious, newCurrent);
        return entity;
    }

    /// <summary>
    /// Example: moving from state A to state B is ReplaceGameState(A, B). Passing the wrong
    /// previous state is stored as given.
    /// </summary>
    public void ReplaceGameState(global::Zalvevex.GameState newPrevious, global::Zalvevex.GameState newCurrent) {
        var entity = gameStateEntity;
        if(entity == null) {
            entity = SetGameState(newPrevious, newCurrent);
        } else {
            entity.ReplaceGameState(newPrevious, newCurrent);
        }
    }

    /// <summary>
    /// Afterwards gameState throws until SetGameState or ReplaceGameState runs again.
    /// </summary>
    public void RemoveGameState() {
        gameStateEntity.Destroy();
    }

    public MetaEntity gameVersionEntity { get { return GetGroup(MetaMatcher.GameVersion).GetSingleEntity(); } }
    public global::Zalvevex.GameVersion.GameVersionComponent gameVersion { get { return gameVersionEntity.gameVersion; } }
    public bool hasGameVersion { get { return gameVersionEntity != null; } }

    /// <summary>
    /// The version string is not checked for null or empty before it is stored.
    /// </summary>
    public MetaEntity SetGameVersion(string newValue) {
        if(hasGameVersion) {
            throw new EntitasException("Could not set GameVersion!\n" + this + " already has an entity with Zalvevex.GameVersion.GameVersionComponent!",
                "You should check if the context already has a gameVersionEntity before setting it or use context.ReplaceGameVersion().");
        }
        var entity = CreateEntity();
        entity.AddGameVersion(newValue);
        return entity;
    }

    /// <summary>
    /// Upsert of the version string. The first call creates the entity and later calls replace its
    /// string.
    /// </summary>
    public void ReplaceGameVersion(string newValue) {
        var entity = gameVersionEntity;
        if(entity == null) {
            entity = SetGameVersion(newValue);
        } else {
            entity.ReplaceGameVersion(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when no version entity exists.
    /// </summary>
    public void RemoveGameVersion() {
        gameVersionEntity.Destroy();
    }

    public MetaEntity globalZoneIntervalSpawnConditionEntity { get { return GetGroup(MetaMatcher.GlobalZoneIntervalSpawnCondition).GetSingleEntity(); } }
    public global::Zalvevex.Board.GlobalZoneIntervalSpawnConditionComponent globalZoneIntervalSpawnCondition { get { return globalZoneIntervalSpawnConditionEntity.globalZoneIntervalSpawnCondition; } }
    public bool hasGlobalZoneIntervalSpawnCondition { get { return globalZoneIntervalSpawnConditionEntity != null; } }

    /// <summary>
    /// NoSpawnZone is unqualified here and resolves through the using directives at the top of the
    /// file.
    /// </summary>
    public MetaEntity SetGlobalZoneIntervalSpawnCondition(System.Collections.Generic.List<NoSpawnZone> newValues) {
        if(hasGlobalZoneIntervalSpawnCondition) {
            throw new EntitasException("Could not set GlobalZoneIntervalSpawnCondition!\n" + this + " already has an entity with Zalvevex.Board.GlobalZoneIntervalSpawnConditionComponent!",
                "You should check if the context already has a globalZoneIntervalSpawnConditionEntity before setting it or use context.ReplaceGlobalZoneIntervalSpawnCondition().");
        }
        var entity = CreateEntity();
        entity.AddGlobalZoneIntervalSpawnCondition(newValues);
        return entity;
    }

    /// <summary>
    /// A new list replaces the stored one. This condition is independent of
    /// ZoneIntervalSpawnCondition, which has its own entity.
    /// </summary>
    public void ReplaceGlobalZoneIntervalSpawnCondition(System.Collections.Generic.List<NoSpawnZone> newValues) {
        var entity = globalZoneIntervalSpawnConditionEntity;
        if(entity == null) {
            entity = SetGlobalZoneIntervalSpawnCondition(newValues);
        } else {
            entity.ReplaceGlobalZoneIntervalSpawnCondition(newValues);
        }
    }

    /// <summary>
    /// Precondition: hasGlobalZoneIntervalSpawnCondition must be true.
    /// </summary>
    public void RemoveGlobalZoneIntervalSpawnCondition() {
        globalZoneIntervalSpawnConditionEntity.Destroy();
    }

    public MetaEntity hasFinishedStartingQuestsEntity { get { return GetGroup(MetaMatcher.HasFinishedStartingQuests).GetSingleEntity(); } }
    public Zalvevex.Quests.HasFinishedStartingQuestsComponent hasFinishedStartingQuests { get { return hasFinishedStartingQuestsEntity.hasFinishedStartingQuests; } }
    /// <summary>
    /// This tests whether the entity is present, not the stored bool. Unlike the flag members,
    /// "present holding false" and "absent" are two different states.
    /// </summary>
    public bool hasHasFinishedStartingQuests { get { return hasFinishedStartingQuestsEntity != null; } }

    /// <summary>
    /// Example: SetHasFinishedStartingQuests(false) makes hasHasFinishedStartingQuests true even
    /// though the stored value is false.
    /// </summary>
    public MetaEntity SetHasFinishedStartingQuests(bool newValue) {
        if(hasHasFinishedStartingQuests) {
            throw new EntitasException("Could not set HasFinishedStartingQuests!\n" + this + " already has an entity with Zalvevex.Quests.HasFinishedStartingQuestsComponent!",
                "You should check if the context already has a hasFinishedStartingQuestsEntity before setting it or use context.ReplaceHasFinishedStartingQuests().");
        }
        var entity = CreateEntity();
        entity.AddHasFinishedStartingQuests(newValue);
        return entity;
    }

    /// <summary>
    /// Use this method to flip the stored bool. It keeps the entity, whereas
    /// RemoveHasFinishedStartingQuests destroys it.
    /// </summary>
    public void ReplaceHasFinishedStartingQuests(bool newValue) {
        var entity = hasFinishedStartingQuestsEntity;
        if(entity == null) {
            entity = SetHasFinishedStartingQuests(newValue);
        } else {
            entity.ReplaceHasFinishedStartingQuests(newValue);
        }
    }

    /// <summary>
    /// Destroys the entity, returning to the "absent" state rather than "false".
    /// </summary>
    public void RemoveHasFinishedStartingQuests() {
        hasFinishedStartingQuestsEntity.Destroy();
    }

    public MetaEntity hasFreeReviveEntity { get { return GetGroup(MetaMatcher.HasFreeRevive).GetSingleEntity(); } }
    public global::Zalvevex.Revive.HasFreeReviveComponent hasFreeRevive { get { return hasFreeReviveEntity.hasFreeRevive; } }
    /// <summary>
    /// Reports presence only. Read hasFreeRevive for the stored value after checking this.
    /// </summary>
    public bool hasHasFreeRevive { get { return hasFreeReviveEntity != null; } }

    /// <summary>
    /// Stores a bool component. Passing false still creates an entity.
    /// </summary>
    public MetaEntity SetHasFreeRevive(bool newValue) {
        if(hasHasFreeRevive) {
            throw new EntitasException("Could not set HasFreeRevive!\n" + this + " already has an entity with Zalvevex.Revive.HasFreeReviveComponent!",
                "You should check if the context already has a hasFreeReviveEntity before setting it or use context.ReplaceHasFreeRevive().");
        }
        var entity = CreateEntity();
        entity.AddHasFreeRevive(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceHasFreeRevive(true) after SetHasFreeRevive(false) keeps one entity and
    /// changes its value to true.
    /// </summary>
    public void ReplaceHasFreeRevive(bool newValue) {
        var entity = hasFreeReviveEntity;
        if(entity == null) {
            entity = SetHasFreeRevive(newValue);
        } else {
            entity.ReplaceHasFreeRevive(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when no entity holds this component.
    /// </summary>
    public void RemoveHasFreeRevive() {
        hasFreeReviveEntity.Destroy();
    }

    public MetaEntity hasMagnetEntity { get { return GetGroup(MetaMatcher.HasMagnet).GetSingleEntity(); } }
    public global::Zalvevex.Effect.HasMagnetComponent hasMagnet { get { return hasMagnetEntity.hasMagnet; } }
    public bool hasHasMagnet { get { return hasMagnetEntity != null; } }

    /// <summary>
    /// The bool is kept as a component value, so it can be replaced without adding or destroying an
    /// entity.
    /// </summary>
    public MetaEntity SetHasMagnet(bool newValue) {
        if(hasHasMagnet) {
            throw new EntitasException("Could not set HasMagnet!\n" + this + " already has an entity with Zalvevex.Effect.HasMagnetComponent!",
                "You should check if the context already has a hasMagnetEntity before setting it or use context.ReplaceHasMagnet().");
        }
        var entity = CreateEntity();
        entity.AddHasMagnet(newValue);
        return entity;
    }

    /// <summary>
    /// Each call after the first only updates the stored bool on the existing entity.
    /// </summary>
    public void ReplaceHasMagnet(bool newValue) {
        var entity = hasMagnetEntity;
        if(entity == null) {
            entity = SetHasMagnet(newValue);
        } else {
            entity.ReplaceHasMagnet(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasHasMagnet must be true.
    /// </summary>
    public void RemoveHasMagnet() {
        hasMagnetEntity.Destroy();
    }

    public MetaEntity hasRatedUsEntity { get { return GetGroup(MetaMatcher.HasRatedUs).GetSingleEntity(); } }
    public Zalvevex.RateUs.HasRatedUsComponent hasRatedUs { get { return hasRatedUsEntity.hasRatedUs; } }
    public bool hasHasRatedUs { get { return hasRatedUsEntity != null; } }

    /// <summary>
    /// Passing false creates an entity just as true does. Presence and value are separate.
    /// </summary>
    public MetaEntity SetHasRatedUs(bool newValue) {
        if(hasHasRatedUs) {
            throw new EntitasException("Could not set HasRatedUs!\n" + this + " already has an entity with Zalvevex.RateUs.HasRatedUsComponent!",
                "You should check if the context already has a hasRatedUsEntity before setting it or use context.ReplaceHasRatedUs().");
        }
        var entity = CreateEntity();
        entity.AddHasRatedUs(newValue);
        return entity;
    }

    /// <summary>
    /// Upsert. Callers that only check hasHasRatedUs cannot tell a stored false from a stored true.
    /// </summary>
    public void ReplaceHasRatedUs(bool newValue) {
        var entity = hasRatedUsEntity;
        if(entity == null) {
            entity = SetHasRatedUs(newValue);
        } else {
            entity.ReplaceHasRatedUs(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasHasRatedUs is false.
    /// </summary>
    public void RemoveHasRatedUs() {
        hasRatedUsEntity.Destroy();
    }

    public MetaEntity invincibilityCountEntity { get { return GetGroup(MetaMatcher.InvincibilityCount).GetSingleEntity(); } }
    public global::Zalvevex.Effect.Pickup.InvincibilityCountComponent invincibilityCount { get { return invincibilityCountEntity.invincibilityCount; } }
    public bool hasInvincibilityCount { get { return invincibilityCountEntity != null; } }

    /// <summary>
    /// The int is not range-checked. Zero and negative counts are stored as passed.
    /// </summary>
    public MetaEntity SetInvincibilityCount(int newValue) {
        if(hasInvincibilityCount) {
            throw new EntitasException("Could not set InvincibilityCount!\n" + this + " already has an entity with Zalvevex.Effect.Pickup.InvincibilityCountComponent!",
                "You should check if the context already has a invincibilityCountEntity before setting it or use context.ReplaceInvincibilityCount().");
        }
        var entity = CreateEntity();
        entity.AddInvincibilityCount(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceInvincibilityCount(0) keeps the entity with a count of 0, so
    /// hasInvincibilityCount stays true.
    /// </summary>
    public void ReplaceInvincibilityCount(int newValue) {
        var entity = invincibilityCountEntity;
        if(entity == null) {
            entity = SetInvincibilityCount(newValue);
        } else {
            entity.ReplaceInvincibilityCount(newValue);
        }
    }

    /// <summary>
    /// Removing it differs from storing 0, because hasInvincibilityCount becomes false.
    /// </summary>
    public void RemoveInvincibilityCount() {
        invincibilityCountEntity.Destroy();
    }

    public MetaEntity lastQuestClaimedDateEntity { get { return GetGroup(MetaMatcher.LastQuestClaimedDate).GetSingleEntity(); } }
    public global::Zalvevex.Quests.LastQuestClaimedDateComponent lastQuestClaimedDate { get { return lastQuestClaimedDateEntity.lastQuestClaimedDate; } }
    public bool hasLastQuestClaimedDate { get { return lastQuestClaimedDateEntity != null; } }

    /// <summary>
    /// Uses System.DateTime without the global qualifier, which names the same struct as the other
    /// date members.
    /// </summary>
    public MetaEntity SetLastQuestClaimedDate(System.DateTime newValue) {
        if(hasLastQuestClaimedDate) {
            throw new EntitasException("Could not set LastQuestClaimedDate!\n" + this + " already has an entity with Zalvevex.Quests.LastQuestClaimedDateComponent!",
                "You should check if the context already has a lastQuestClaimedDateEntity before setting it or use context.ReplaceLastQuestClaimedDate().");
        }
        var entity = CreateEntity();
        entity.AddLastQuestClaimedDate(newValue);
        return entity;
    }

    /// <summary>
    /// Upsert of the claim date. The first call creates the entity and later calls overwrite the
    /// date.
    /// </summary>
    public void ReplaceLastQuestClaimedDate(System.DateTime newValue) {
        var entity = lastQuestClaimedDateEntity;
        if(entity == null) {
            entity = SetLastQuestClaimedDate(newValue);
        } else {
            entity.ReplaceLastQuestClaimedDate(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when no claim date entity exists.
    /// </summary>
    public void RemoveLastQuestClaimedDate() {
        lastQuestClaimedDateEntity.Destroy();
    }

    public MetaEntity lastRateUsShownDateEntity { get { return GetGroup(MetaMatcher.LastRateUsShownDate).GetSingleEntity(); } }
    public Zalvevex.RateUs.LastRateUsShownDateComponent lastRateUsShownDate { get { return lastRateUsShownDateEntity.lastRateUsShownDate; } }
    public bool hasLastRateUsShownDate { get { return lastRateUsShownDateEntity != null; } }

    /// <summary>
    /// Copies the DateTime struct into a new entity. It throws if a shown-date entity already
    /// exists.
    /// </summary>
    public MetaEntity SetLastRateUsShownDate(System.DateTime newValue) {
        if(hasLastRateUsShownDate) {
            throw new EntitasException("Could not set LastRateUsShownDate!\n" + this + " already has an entity with Zalvevex.RateUs.LastRateUsShownDateComponent!",
                "You should check if the context already has a lastRateUsShownDateEntity before setting it or use context.ReplaceLastRateUsShownDate().");
        }
        var entity = CreateEntity();
        entity.AddLastRateUsShownDate(newValue);
        return entity;
    }

    /// <summary>
    /// Example: setting the shown date twice through this method leaves one entity holding the
    /// later date.
    /// </summary>
    public void ReplaceLastRateUsShownDate(System.DateTime newValue) {
        var entity = lastRateUsShownDateEntity;
        if(entity == null) {
            entity = SetLastRateUsShownDate(newValue);
        } else {
            entity.ReplaceLastRateUsShownDate(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasLastRateUsShownDate must be true.
    /// </summary>
    public void RemoveLastRateUsShownDate() {
        lastRateUsShownDateEntity.Destroy();
    }

    public MetaEntity lastRerolledQuestEntity { get { return GetGroup(MetaMatcher.LastRerolledQuest).GetSingleEntity(); } }
    public global::Zalvevex.Quests.LastRerolledQuestComponent lastRerolledQuest { get { return lastRerolledQuestEntity.lastRerolledQuest; } }
    public bool hasLastRerolledQuest { get { return lastRerolledQuestEntity != null; } }

    /// <summary>
    /// Stores a Quest reference. This method does not check it for null.
    /// </summary>
    public MetaEntity SetLastRerolledQuest(global::Zalvevex.Quests.Quest newValue) {
        if(hasLastRerolledQuest) {
            throw new EntitasException("Could not set LastRerolledQuest!\n" + this + " already has an entity with Zalvevex.Quests.LastRerolledQuestComponent!",
                "You should check if the context already has a lastRerolledQuestEntity before setting it or use context.ReplaceLastRerolledQuest().");
        }
        var entity = CreateEntity();
        entity.AddLastRerolledQuest(newValue);
        return entity;
    }

    /// <summary>
    /// Replacing points the component at the new quest. The earlier quest is then no longer
    /// reachable through this accessor.
    /// </summary>
    public void ReplaceLastRerolledQuest(global::Zalvevex.Quests.Quest newValue) {
        var entity = lastRerolledQuestEntity;
        if(entity == null) {
            entity = SetLastRerolledQuest(newValue);
        } else {
            entity.ReplaceLastRerolledQuest(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasLastRerolledQuest is false.
    /// </summary>
    public void RemoveLastRerolledQuest() {
        lastRerolledQuestEntity.Destroy();
    }

    public MetaEntity lastTimeQuestsVisibleDateEntity { get { return GetGroup(MetaMatcher.LastTimeQuestsVisibleDate).GetSingleEntity(); } }
    public Zalvevex.Quests.LastTimeQuestsVisibleDateComponent lastTimeQuestsVisibleDate { get { return lastTimeQuestsVisibleDateEntity.lastTimeQuestsVisibleDate; } }
    public bool hasLastTimeQuestsVisibleDate { get { return lastTimeQuestsVisibleDateEntity != null; } }

    /// <summary>
    /// Like the other date members, the date is stored on its own entity, apart from
    /// NextQuestAvailableDate and LastQuestClaimedDate.
    /// </summary>
    public MetaEntity SetLastTimeQuestsVisibleDate(System.DateTime newValue) {
        if(hasLastTimeQuestsVisibleDate) {
            throw new EntitasException("Could not set LastTimeQuestsVisibleDate!\n" + this + " already has an entity with Zalvevex.Quests.LastTimeQuestsVisibleDateComponent!",
                "You should check if the context already has a lastTimeQuestsVisibleDateEntity before setting it or use context.ReplaceLastTimeQuestsVisibleDate().");
        }
        var entity = CreateEntity();
        entity.AddLastTimeQuestsVisibleDate(newValue);
        return entity;
    }

    /// <summary>
    /// The first call creates the entity and later calls replace its date.
    /// </summary>
    public void ReplaceLastTimeQuestsVisibleDate(System.DateTime newValue) {
        var entity = lastTimeQuestsVisibleDateEntity;
        if(entity == null) {
            entity = SetLastTimeQuestsVisibleDate(newValue);
        } else {
            entity.ReplaceLastTimeQuestsVisibleDate(newValue);
        }
    }

    /// <summary>
    /// Destroying the entity leaves the other quest dates untouched.
    /// </summary>
    public void RemoveLastTimeQuestsVisibleDate() {
        lastTimeQuestsVisibleDateEntity.Destroy();
    }

    public MetaEntity levelModifierCountEntity { get { return GetGroup(MetaMatcher.LevelModifierCount).GetSingleEntity(); } }
    public global::Zalvevex.Effect.Pickup.LevelModifierCountComponent levelModifierCount { get { return levelModifierCountEntity.levelModifierCount; } }
    public bool hasLevelModifierCount { get { return levelModifierCountEntity != null; } }

    /// <summary>
    /// Stores an int count with no range check.
    /// </summary>
    public MetaEntity SetLevelModifierCount(int newValue) {
        if(hasLevelModifierCount) {
            throw new EntitasException("Could not set LevelModifierCount!\n" + this + " already has an entity with Zalvevex.Effect.Pickup.LevelModifierCountComponent!",
                "You should check if the context already has a levelModifierCountEntity before setting it or use context.ReplaceLevelModifierCount().");
        }
        var entity = CreateEntity();
        entity.AddLevelModifierCount(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceLevelModifierCount(5) followed by ReplaceLevelModifierCount(4) leaves one
    /// entity holding 4.
    /// </summary>
    public void ReplaceLevelModifierCount(int newValue) {
        var entity = levelModifierCountEntity;
        if(entity == null) {
            entity = SetLevelModifierCount(newValue);
        } else {
            entity.ReplaceLevelModifierCount(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasLevelModifierCount must be true.
    /// </summary>
    public void RemoveLevelModifierCount() {
        levelModifierCountEntity.Destroy();
    }

    public MetaEntity metaLevelChangedEntity { get { return GetGroup(MetaMatcher.MetaLevelChanged).GetSingleEntity(); } }
    public global::Zalvevex.Inventory.MetaLevel.MetaLevelChangedComponent metaLevelChanged { get { return metaLevelChangedEntity.metaLevelChanged; } }
    public bool hasMetaLevelChanged { get { return metaLevelChangedEntity != null; } }

    /// <summary>
    /// Records a level step. Example: SetMetaLevelChanged(3, 4) holds old level 3 and new level 4
    /// on one entity.
    /// </summary>
    public MetaEntity SetMetaLevelChanged(int newOldLevel, int newNewLevel) {
        if(hasMetaLevelChanged) {
            throw new EntitasException("Could not set MetaLevelChanged!\n" + this + " already has an entity with Zalvevex.Inventory.MetaLevel.MetaLevelChangedComponent!",
                "You should check if the context already has a metaLevelChangedEntity before setting it or use context.ReplaceMetaLevelChanged().");
        }
        var entity = CreateEntity();
        entity.AddMetaLevelChanged(newOldLevel, newNewLevel);
        return entity;
    }

    /// <summary>
    /// Overwrites both levels. Replace(4, 5) after Set(3, 4) leaves 4 and 5, so the step from 3 is
    /// gone.
    /// </summary>
    public void ReplaceMetaLevelChanged(int newOldLevel, int newNewLevel) {
        var entity = metaLevelChangedEntity;
        if(entity == null) {
            entity = SetMetaLevelChanged(newOldLevel, newNewLevel);
        } else {
            entity.ReplaceMetaLevelChanged(newOldLevel, newNewLevel);
        }
    }

    /// <summary>
    /// Removing the entity lets the next step use SetMetaLevelChanged without throwing.
    /// </summary>
    public void RemoveMetaLevelChanged() {
        metaLevelChangedEntity.Destroy();
    }

    public MetaEntity metaLevelEntity { get { return GetGroup(MetaMatcher.MetaLevel).GetSingleEntity(); } }
    public global::Zalvevex.Inventory.MetaLevel.MetaLevelComponent metaLevel { get { return metaLevelEntity.metaLevel; } }
    public bool hasMetaLevel { get { return metaLevelEntity != null; } }

    /// <summary>
    /// MetaLevel and MetaLevelChanged are separate singletons on separate entities. Setting this
    /// one does not record a change.
    /// </summary>
    public MetaEntity SetMetaLevel(global::Zalvevex.Common.SecureInt newValue) {
        if(hasMetaLevel) {
            throw new EntitasException("Could not set MetaLevel!\n" + this + " already has an entity with Zalvevex.Inventory.MetaLevel.MetaLevelComponent!",
                "You should check if the context already has a metaLevelEntity before setting it or use context.ReplaceMetaLevel().");
        }
        var entity = CreateEntity();
        entity.AddMetaLevel(newValue);
        return entity;
    }

    /// <summary>
    /// Upsert of the level value only. Any change record must be written through
    /// ReplaceMetaLevelChanged as well.
    /// </summary>
    public void ReplaceMetaLevel(global::Zalvevex.Common.SecureInt newValue) {
        var entity = metaLevelEntity;
        if(entity == null) {
            entity = SetMetaLevel(newValue);
        } else {
            entity.ReplaceMetaLevel(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasMetaLevel is false.
    /// </summary>
    public void RemoveMetaLevel() {
        metaLevelEntity.Destroy();
    }

    /// <summary>
    /// Throws from GetSingleEntity if two entities carry this flag.
    /// </summary>
    public MetaEntity newQuestForcedEntity { get { return GetGroup(MetaMatcher.NewQuestForced).GetSingleEntity(); } }
    public bool isNewQuestForced {
        get { return newQuestForcedEntity != null; }
        set {
            var entity = newQuestForcedEntity;
            // Setting the flag to the state it already has does nothing, so repeated true
            // assignments leave one entity.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().isNewQuestForced = true;
                } else {
                    // Clearing the flag destroys its entity outright.
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity newUnlockedBiomeEntity { get { return GetGroup(MetaMatcher.NewUnlockedBiome).GetSingleEntity(); } }
    public global::Zalvevex.Board.NewUnlockedBiomeComponent newUnlockedBiome { get { return newUnlockedBiomeEntity.newUnlockedBiome; } }
    public bool hasNewUnlockedBiome { get { return newUnlockedBiomeEntity != null; } }

    /// <summary>
    /// Stores a Biome on its own entity. It is not linked to CurrentBiome, PreviousBiome or
    /// StartingBiome.
    /// </summary>
    public MetaEntity SetNewUnlockedBiome(global::Zalvevex.Board.Biome newValue) {
        if(hasNewUnlockedBiome) {
            throw new EntitasException("Could not set NewUnlockedBiome!\n" + this + " already has an entity with Zalvevex.Board.NewUnlockedBiomeComponent!",
                "You should check if the context already has a newUnlockedBiomeEntity before setting it or use context.ReplaceNewUnlockedBiome().");
        }
        var entity = CreateEntity();
        entity.AddNewUnlockedBiome(newValue);
        return entity;
    }

    /// <summary>
    /// Example: two unlocks in a row through this method leave only the second biome stored.
    /// </summary>
    public void ReplaceNewUnlockedBiome(global::Zalvevex.Board.Biome newValue) {
        var entity = newUnlockedBiomeEntity;
        if(entity == null) {
            entity = SetNewUnlockedBiome(newValue);
        } else {
            entity.ReplaceNewUnlockedBiome(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasNewUnlockedBiome must be true.
    /// </summary>
    public void RemoveNewUnlockedBiome() {
        newUnlockedBiomeEntity.Destroy();
    }

    public MetaEntity nextQuestAvailableDateEntity { get { return GetGroup(MetaMatcher.NextQuestAvailableDate).GetSingleEntity(); } }
    public global::Zalvevex.Quests.NextQuestAvailableDateComponent nextQuestAvailableDate { get { return nextQuestAvailableDateEntity.nextQuestAvailableDate; } }
    public bool hasNextQuestAvailableDate { get { return nextQuestAvailableDateEntity != null; } }

    /// <summary>
    /// The DateTime is copied into the component. It throws if a next-quest date already exists.
    /// </summary>
    public MetaEntity SetNextQuestAvailableDate(global::System.DateTime newValue) {
        if(hasNextQuestAvailableDate) {
            throw new EntitasException("Could not set NextQuestAvailableDate!\n" + this + " already has an entity with Zalvevex.Quests.NextQuestAvailableDateComponent!",
                "You should check if the context already has a nextQuestAvailableDateEntity before setting it or use context.ReplaceNextQuestAvailableDate().");
        }
        var entity = CreateEntity();
        entity.AddNextQuestAvailableDate(newValue);
        return entity;
    }

    /// <summary>
    /// The first call creates the entity and later calls move the stored date.
    /// </summary>
    public void ReplaceNextQuestAvailableDate(global::System.DateTime newValue) {
        var entity = nextQuestAvailableDateEntity;
        if(entity == null) {
            entity = SetNextQuestAvailableDate(newValue);
        } else {
            entity.ReplaceNextQuestAvailableDate(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasNextQuestAvailableDate is false.
    /// </summary>
    public void RemoveNextQuestAvailableDate() {
        nextQuestAvailableDateEntity.Destroy();
    }

    /// <summary>
    /// Throws if this flag ends up on more than one entity.
    /// </summary>
    public MetaEntity notificationRegisterEntity { get { return GetGroup(MetaMatcher.NotificationRegister).GetSingleEntity(); } }
    public bool isNotificationRegister {
        get { return notificationRegisterEntity != null; }
        set {
            var entity = notificationRegisterEntity;
            // Flags carry no value; presence is the signal, so the setter only creates or destroys
            // an entity.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().isNotificationRegister = true;
                } else {
                    // Destroying the entity removes the flag and anything else attached to that
                    // entity.
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity notificationStateEntity { get { return GetGroup(MetaMatcher.NotificationState).GetSingleEntity(); } }
    public global::Zalvevex.NotificationStateComponent notificationState { get { return notificationStateEntity.notificationState; } }
    public bool hasNotificationState { get { return notificationStateEntity != null; } }

    /// <summary>
    /// A bool value component: SetNotificationState(false) still creates the entity and makes
    /// hasNotificationState true.
    /// </summary>
    public MetaEntity SetNotificationState(bool newNotificationsEnabled) {
        if(hasNotificationState) {
            throw new EntitasException("Could not set NotificationState!\n" + this + " already has an entity with Zalvevex.NotificationStateComponent!",
                "You should check if the context already has a notificationStateEntity before setting it or use context.ReplaceNotificationState().");
        }
        var entity = CreateEntity();
        entity.AddNotificationState(newNotificationsEnabled);
        return entity;
    }

    /// <summary>
    /// Use this method to toggle notifications on an existing state entity without destroying it.
    /// </summary>
    public void ReplaceNotificationState(bool newNotificationsEnabled) {
        var entity = notificationStateEntity;
        if(entity == null) {
            entity = SetNotificationState(newNotificationsEnabled);
        } else {
            entity.ReplaceNotificationState(newNotificationsEnabled);
        }
    }

    /// <summary>
    /// Precondition: hasNotificationState must be true.
    /// </summary>
    public void RemoveNotificationState() {
        notificationStateEntity.Destroy();
    }

    public MetaEntity perlinSeedEntity { get { return GetGroup(MetaMatcher.PerlinSeed).GetSingleEntity(); } }
    public global::Zalvevex.Board.PerlinSeedComponent perlinSeed { get { return perlinSeedEntity.perlinSeed; } }
    public bool hasPerlinSeed { get { return perlinSeedEntity != null; } }

    /// <summary>
    /// Vector2 is a struct, so the seed is copied in. Later changes to the caller's vector do not
    /// affect it.
    /// </summary>
    public MetaEntity SetPerlinSeed(global::UnityEngine.Vector2 newValue) {
        if(hasPerlinSeed) {
            throw new EntitasException("Could not set PerlinSeed!\n" + this + " already has an entity with Zalvevex.Board.PerlinSeedComponent!",
                "You should check if the context already has a perlinSeedEntity before setting it or use context.ReplacePerlinSeed().");
        }
        var entity = CreateEntity();
        entity.AddPerlinSeed(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplacePerlinSeed(new Vector2(3, 7)) on an empty context creates the entity, and a
    /// later call updates its seed.
    /// </summary>
    public void ReplacePerlinSeed(global::UnityEngine.Vector2 newValue) {
        var entity = perlinSeedEntity;
        if(entity == null) {
            entity = SetPerlinSeed(newValue);
        } else {
            entity.ReplacePerlinSeed(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasPerlinSeed is false.
    /// </summary>
    public void RemovePerlinSeed() {
        perlinSeedEntity.Destroy();
    }

    /// <summary>
    /// Throws if two entities carry this flag.
    /// </summary>
    public MetaEntity playerReadyToLevelUpEntity { get { return GetGroup(MetaMatcher.PlayerReadyToLevelUp).GetSingleEntity(); } }
    public bool isPlayerReadyToLevelUp {
        get { return playerReadyToLevelUpEntity != null; }
        set {
            var entity = playerReadyToLevelUpEntity;
            // Only a change of state has an effect. Assigning true twice still leaves one entity.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().isPlayerReadyToLevelUp = true;
                } else {
                    // Resetting the flag destroys its entity.
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity previousBiomeEntity { get { return GetGroup(MetaMatcher.PreviousBiome).GetSingleEntity(); } }
    public global::Zalvevex.Board.PreviousBiomeComponent previousBiome { get { return previousBiomeEntity.previousBiome; } }
    public bool hasPreviousBiome { get { return previousBiomeEntity != null; } }

    /// <summary>
    /// Stores a Biome separate from CurrentBiome. Nothing here fills it automatically when the
    /// current biome changes.
    /// </summary>
    public MetaEntity SetPreviousBiome(global::Zalvevex.Board.Biome newValue) {
        if(hasPreviousBiome) {
            throw new EntitasException("Could not set PreviousBiome!\n" + this + " already has an entity with Zalvevex.Board.PreviousBiomeComponent!",
                "You should check if the context already has a previousBiomeEntity before setting it or use context.ReplacePreviousBiome().");
        }
        var entity = CreateEntity();
        entity.AddPreviousBiome(newValue);
        return entity;
    }

    /// <summary>
    /// The first call creates the entity and later calls replace its biome.
    /// </summary>
    public void ReplacePreviousBiome(global::Zalvevex.Board.Biome newValue) {
        var entity = previousBiomeEntity;
        if(entity == null) {
            entity = SetPreviousBiome(newValue);
        } else {
            entity.ReplacePreviousBiome(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasPreviousBiome must be true.
    /// </summary>
    public void RemovePreviousBiome() {
        previousBiomeEntity.Destroy();
    }

    public MetaEntity qualityLevelEntity { get { return GetGroup(MetaMatcher.QualityLevel).GetSingleEntity(); } }
    public global::Zalvevex.Quality.QualityLevelComponent qualityLevel { get { return qualityLevelEntity.qualityLevel; } }
    public bool hasQualityLevel { get { return qualityLevelEntity != null; } }

    /// <summary>
    /// The QualityLevel value is stored unchecked on a new entity.
    /// </summary>
    public MetaEntity SetQualityLevel(global::Zalvevex.Quality.QualityLevel newValue) {
        if(hasQualityLevel) {
            throw new EntitasException("Could not set QualityLevel!\n" + this + " already has an entity with Zalvevex.Quality.QualityLevelComponent!",
                "You should check if the context already has a qualityLevelEntity before setting it or use context.ReplaceQualityLevel().");
        }
        var entity = CreateEntity();
        entity.AddQualityLevel(newValue);
        return entity;
    }

    /// <summary>
    /// Example: switching quality twice through this method leaves one entity with the second
    /// level.
    /// </summary>
    public void ReplaceQualityLevel(global::Zalvevex.Quality.QualityLevel newValue) {
        var entity = qualityLevelEntity;
        if(entity == null) {
            entity = SetQualityLevel(newValue);
        } else {
            entity.ReplaceQualityLevel(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasQualityLevel is false.
    /// </summary>
    public void RemoveQualityLevel() {
        qualityLevelEntity.Destroy();
    }

    public MetaEntity reviveCountdownEntity { get { return GetGroup(MetaMatcher.ReviveCountdown).GetSingleEntity(); } }
    public global::Zalvevex.Revive.ReviveCountdownComponent reviveCountdown { get { return reviveCountdownEntity.reviveCountdown; } }
    public bool hasReviveCountdown { get { return reviveCountdownEntity != null; } }

    /// <summary>
    /// Stores the time left as a float. This method does not count it down or clamp it at zero.
    /// </summary>
    public MetaEntity SetReviveCountdown(float newTimeLeft) {
        if(hasReviveCountdown) {
            throw new EntitasException("Could not set ReviveCountdown!\n" + this + " already has an entity with Zalvevex.Revive.ReviveCountdownComponent!",
                "You should check if the context already has a reviveCountdownEntity before setting it or use context.ReplaceReviveCountdown().");
        }
        var entity = CreateEntity();
        entity.AddReviveCountdown(newTimeLeft);
        return entity;
    }

    /// <summary>
    /// A countdown step is a read of reviveCountdown followed by a call here with the reduced
    /// value. For example, 3f minus a 0.5f step is stored as 2.5f.
    /// </summary>
    public void ReplaceReviveCountdown(float newTimeLeft) {
        var entity = reviveCountdownEntity;
        if(entity == null) {
            entity = SetReviveCountdown(newTimeLeft);
        } else {
            entity.ReplaceReviveCountdown(newTimeLeft);
        }
    }

    /// <summary>
    /// Removing the entity stops any reader that checks hasReviveCountdown from finding a
    /// countdown.
    /// </summary>
    public void RemoveReviveCountdown() {
        reviveCountdownEntity.Destroy();
    }

    /// <summary>
    /// Throws if two entities carry this request flag.
    /// </summary>
    public MetaEntity reviveForAdRequestEntity { get { return GetGroup(MetaMatcher.ReviveForAdRequest).GetSingleEntity(); } }
    public bool isReviveForAdRequest {
        get { return reviveForAdRequestEntity != null; }
        set {
            var entity = reviveForAdRequestEntity;
            // This flag, the currency request flag and the free request flag sit on separate
            // entities. Nothing here stops all three being set at once.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().isReviveForAdRequest = true;
                } else {
                    // Clearing the request destroys its entity.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Throws if this request flag is on two entities.
    /// </summary>
    public MetaEntity reviveForCurrencyRequestEntity { get { return GetGroup(MetaMatcher.ReviveForCurrencyRequest).GetSingleEntity(); } }
    public bool isReviveForCurrencyRequest {
        get { return reviveForCurrencyRequestEntity != null; }
        set {
            var entity = reviveForCurrencyRequestEntity;
            // A repeated assignment of the same state is ignored, so raising the request twice
            // still leaves one entity.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().isReviveForCurrencyRequest = true;
                } else {
                    // Destroys the request entity when the flag is cleared.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Throws if two entities carry this request flag.
    /// </summary>
    public MetaEntity reviveForFreeRequestEntity { get { return GetGroup(MetaMatcher.ReviveForFreeRequest).GetSingleEntity(); } }
    public bool isReviveForFreeRequest {
        get { return reviveForFreeRequestEntity != null; }
        set {
            var entity = reviveForFreeRequestEntity;
            // Example: isReviveForFreeRequest = true while one exists does nothing. Setting it to
            // false then destroys that single entity.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().isReviveForFreeRequest = true;
                } else {
                    // Clearing the flag destroys the whole entity.
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity revivePriceEntity { get { return GetGroup(MetaMatcher.RevivePrice).GetSingleEntity(); } }
    public global::Zalvevex.Revive.RevivePriceComponent revivePrice { get { return revivePriceEntity.revivePrice; } }
    public bool hasRevivePrice { get { return revivePriceEntity != null; } }

    /// <summary>
    /// Stores the price as an int with no range check.
    /// </summary>
    public MetaEntity SetRevivePrice(int newValue) {
        if(hasRevivePrice) {
            throw new EntitasException("Could not set RevivePrice!\n" + this + " already has an entity with Zalvevex.Revive.RevivePriceComponent!",
                "You should check if the context already has a revivePriceEntity before setting it or use context.ReplaceRevivePrice().");
        }
        var entity = CreateEntity();
        entity.AddRevivePrice(newValue);
        return entity;
    }

    /// <summary>
    /// Upsert: the first call creates the price entity and later calls change its value.
    /// </summary>
    public void ReplaceRevivePrice(int newValue) {
        var entity = revivePriceEntity;
        if(entity == null) {
            entity = SetRevivePrice(newValue);
        } else {
            entity.ReplaceRevivePrice(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasRevivePrice is false.
    /// </summary>
    public void RemoveRevivePrice() {
        revivePriceEntity.Destroy();
    }

    public MetaEntity revivesCountEntity { get { return GetGroup(MetaMatcher.RevivesCount).GetSingleEntity(); } }
    public global::Zalvevex.Revive.RevivesCountComponent revivesCount { get { return revivesCountEntity.revivesCount; } }
    public bool hasRevivesCount { get { return revivesCountEntity != null; } }

    /// <summary>
    /// A separate counter from RevivesForAdCount and RevivesForCurrencyCount. No sum between them
    /// is enforced here.
    /// </summary>
    public MetaEntity SetRevivesCount(int newValue) {
        if(hasRevivesCount) {
            throw new EntitasException("Could not set RevivesCount!\n" + this + " already has an entity with Zalvevex.Revive.RevivesCountComponent!",
                "You should check if the context already has a revivesCountEntity before setting it or use context.ReplaceRevivesCount().");
        }
        var entity = CreateEntity();
        entity.AddRevivesCount(newValue);
        return entity;
    }

    /// <summary>
    /// Example: with revivesCount at 1, the next revive is stored by ReplaceRevivesCount(2). The
    /// other two counters stay as they were.
    /// </summary>
    public void ReplaceRevivesCount(int newValue) {
        var entity = revivesCountEntity;
        if(entity == null) {
            entity = SetRevivesCount(newValue);
        } else {
            entity.ReplaceRevivesCount(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasRevivesCount must be true.
    /// </summary>
    public void RemoveRevivesCount() {
        revivesCountEntity.Destroy();
    }

    public MetaEntity revivesForAdCountEntity { get { return GetGroup(MetaMatcher.RevivesForAdCount).GetSingleEntity(); } }
    public global::Zalvevex.Revive.RevivesForAdCountComponent revivesForAdCount { get { return revivesForAdCountEntity.revivesForAdCount; } }
    public bool hasRevivesForAdCount { get { return revivesForAdCountEntity != null; } }

    /// <summary>
    /// Stored on its own entity with no range check.
    /// </summary>
    public MetaEntity SetRevivesForAdCount(int newValue) {
        if(hasRevivesForAdCount) {
            throw new EntitasException("Could not set RevivesForAdCount!\n" + this + " already has an entity with Zalvevex.Revive.RevivesForAdCountComponent!",
                "You should check if the context already has a revivesForAdCountEntity before setting it or use context.ReplaceRevivesForAdCount().");
        }
        var entity = CreateEntity();
        entity.AddRevivesForAdCount(newValue);
        return entity;
    }

    /// <summary>
    /// Increments happen outside this method: read the count, add one and pass the result here.
    /// </summary>
    public void ReplaceRevivesForAdCount(int newValue) {
        var entity = revivesForAdCountEntity;
        if(entity == null) {
            entity = SetRevivesForAdCount(newValue);
        } else {
            entity.ReplaceRevivesForAdCount(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when no entity holds this count.
    /// </summary>
    public void RemoveRevivesForAdCount() {
        revivesForAdCountEntity.Destroy();
    }

    public MetaEntity revivesForCurrencyCountEntity { get { return GetGroup(MetaMatcher.RevivesForCurrencyCount).GetSingleEntity(); } }
    public global::Zalvevex.Revive.RevivesForCurrencyCountComponent revivesForCurrencyCount { get { return revivesForCurrencyCountEntity.revivesForCurrencyCount; } }
    public bool hasRevivesForCurrencyCount { get { return revivesForCurrencyCountEntity != null; } }

    /// <summary>
    /// Independent of the other revive counters. Setting it does not update RevivesCount.
    /// </summary>
    public MetaEntity SetRevivesForCurrencyCount(int newValue) {
        if(hasRevivesForCurrencyCount) {
            throw new EntitasException("Could not set RevivesForCurrencyCount!\n" + this + " already has an entity with Zalvevex.Revive.RevivesForCurrencyCountComponent!",
                "You should check if the context already has a revivesForCurrencyCountEntity before setting it or use context.ReplaceRevivesForCurrencyCount().");
        }
        var entity = CreateEntity();
        entity.AddRevivesForCurrencyCount(newValue);
        return entity;
    }

    /// <summary>
    /// The first call creates the entity and later calls overwrite its count.
    /// </summary>
    public void ReplaceRevivesForCurrencyCount(int newValue) {
        var entity = revivesForCurrencyCountEntity;
        if(entity == null) {
            entity = SetRevivesForCurrencyCount(newValue);
        } else {
            entity.ReplaceRevivesForCurrencyCount(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasRevivesForCurrencyCount must be true.
    /// </summary>
    public void RemoveRevivesForCurrencyCount() {
        revivesForCurrencyCountEntity.Destroy();
    }

    public MetaEntity reviveStateEntity { get { return GetGroup(MetaMatcher.ReviveState).GetSingleEntity(); } }
    public global::Zalvevex.Revive.ReviveStateComponent reviveState { get { return reviveStateEntity.reviveState; } }
    public bool hasReviveState { get { return reviveStateEntity != null; } }

    /// <summary>
    /// Stores only the current ReviveState. Unlike GameState, no previous state is kept.
    /// </summary>
    public MetaEntity SetReviveState(global::Zalvevex.Revive.ReviveState newCurrent) {
        if(hasReviveState) {
            throw new EntitasException("Could not set ReviveState!\n" + this + " already has an entity with Zalvevex.Revive.ReviveStateComponent!",
                "You should check if the context already has a reviveStateEntity before setting it or use context.ReplaceReviveState().");
        }
        var entity = CreateEntity();
        entity.AddReviveState(newCurrent);
        return entity;
    }

    /// <summary>
    /// Each replace discards the earlier state, so a reader sees only the latest value.
    /// </summary>
    public void ReplaceReviveState(global::Zalvevex.Revive.ReviveState newCurrent) {
        var entity = reviveStateEntity;
        if(entity == null) {
            entity = SetReviveState(newCurrent);
        } else {
            entity.ReplaceReviveState(newCurrent);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasReviveState is false.
    /// </summary>
    public void RemoveReviveState() {
        reviveStateEntity.Destroy();
    }

    public MetaEntity roundEntity { get { return GetGroup(MetaMatcher.Round).GetSingleEntity(); } }
    /// <summary>
    /// The component type is fully qualified with global::, so it resolves without a using
    /// directive for its namespace.
    /// </summary>
    public global::Cyririx.Round.RoundComponent round { get { return roundEntity.round; } }
    public bool hasRound { get { return roundEntity != null; } }

    /// <summary>
    /// Stores the round number as an int with no range check.
    /// </summary>
    public MetaEntity SetRound(int newNumber) {
        if(hasRound) {
            throw new EntitasException("Could not set Round!\n" + this + " already has an entity with Cyririx.Round.RoundComponent!",
                "You should check if the context already has a roundEntity before setting it or use context.ReplaceRound().");
        }
        var entity = CreateEntity();
        entity.AddRound(newNumber);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceRound(1) creates the entity on an empty context, and ReplaceRound(2) updates
    /// it.
    /// </summary>
    public void ReplaceRound(int newNumber) {
        var entity = roundEntity;
        if(entity == null) {
            entity = SetRound(newNumber);
        } else {
            entity.ReplaceRound(newNumber);
        }
    }

    /// <summary>
    /// Precondition: hasRound must be true.
    /// </summary>
    public void RemoveRound() {
        roundEntity.Destroy();
    }

    public MetaEntity roundsFinishedEntity { get { return GetGroup(MetaMatcher.RoundsFinished).GetSingleEntity(); } }
    public global::Zalvevex.Round.RoundsFinishedComponent roundsFinished { get { return roundsFinishedEntity.roundsFinished; } }
    public bool hasRoundsFinished { get { return roundsFinishedEntity != null; } }

    /// <summary>
    /// Kept apart from Round; setting one does not change the other.
    /// </summary>
    public MetaEntity SetRoundsFinished(int newValue) {
        if(hasRoundsFinished) {
            throw new EntitasException("Could not set RoundsFinished!\n" + this + " already has an entity with Zalvevex.Round.RoundsFinishedComponent!",
                "You should check if the context already has a roundsFinishedEntity before setting it or use context.ReplaceRoundsFinished().");
        }
        var entity = CreateEntity();
        entity.AddRoundsFinished(newValue);
        return entity;
    }

    /// <summary>
    /// Callers raise the count by reading roundsFinished and passing the next value here.
    /// </summary>
    public void ReplaceRoundsFinished(int newValue) {
        var entity = roundsFinishedEntity;
        if(entity == null) {
            entity = SetRoundsFinished(newValue);
        } else {
            entity.ReplaceRoundsFinished(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasRoundsFinished is false.
    /// </summary>
    public void RemoveRoundsFinished() {
        roundsFinishedEntity.Destroy();
    }

    /// <summary>
    /// Throws if two entities carry the save request flag.
    /// </summary>
    public MetaEntity saveRequestEntity { get { return GetGroup(MetaMatcher.SaveRequest).GetSingleEntity(); } }
    public bool flagSaveRequest {
        get { return saveRequestEntity != null; }
        set {
            var entity = saveRequestEntity;
            // Raising the request while one is pending does nothing, so repeated requests collapse
            // into one entity until it is cleared.
            if(value != (entity != null)) {
                if(value) {
                    CreateEntity().flagSaveRequest = true;
                } else {
                    // Clearing the request destroys its entity.
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity startingBiomeEntity { get { return GetGroup(MetaMatcher.StartingBiome).GetSingleEntity(); } }
    public global::Zalvevex.Board.StartingBiomeComponent startingBiome { get { return startingBiomeEntity.startingBiome; } }
    public bool hasStartingBiome { get { return startingBiomeEntity != null; } }

    /// <summary>
    /// Stores the starting Biome on its own entity, apart from CurrentBiome.
    /// </summary>
    public MetaEntity SetStartingBiome(global::Zalvevex.Board.Biome newValue) {
        if(hasStartingBiome) {
            throw new EntitasException("Could not set StartingBiome!\n" + this + " already has an entity with Zalvevex.Board.StartingBiomeComponent!",
                "You should check if the context already has a startingBiomeEntity before setting it or use context.ReplaceStartingBiome().");
        }
        var entity = CreateEntity();
        entity.AddStartingBiome(newValue);
        return entity;
    }

    /// <summary>
    /// The first call creates the entity and later calls replace its biome.
    /// </summary>
    public void ReplaceStartingBiome(global::Zalvevex.Board.Biome newValue) {
        var entity = startingBiomeEntity;
        if(entity == null) {
            entity = SetStartingBiome(newValue);
        } else {
            entity.ReplaceStartingBiome(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasStartingBiome must be true.
    /// </summary>
    public void RemoveStartingBiome() {
        startingBiomeEntity.Destroy();
    }

    public MetaEntity startingQuestsProgressEntity { get { return GetGroup(MetaMatcher.StartingQuestsProgress).GetSingleEntity(); } }
    public Zalvevex.Quests.StartingQuestsProgressComponent startingQuestsProgress { get { return startingQuestsProgressEntity.startingQuestsProgress; } }
    public bool hasStartingQuestsProgress { get { return startingQuestsProgressEntity != null; } }

    /// <summary>
    /// An int progress value with no range check. It is separate from HasFinishedStartingQuests,
    /// which this method does not touch.
    /// </summary>
    public MetaEntity SetStartingQuestsProgress(int newValue) {
        if(hasStartingQuestsProgress) {
            throw new EntitasException("Could not set StartingQuestsProgress!\n" + this + " already has an entity with Zalvevex.Quests.StartingQuestsProgressComponent!",
                "You should check if the context already has a startingQuestsProgressEntity before setting it or use context.ReplaceStartingQuestsProgress().");
        }
        var entity = CreateEntity();
        entity.AddStartingQuestsProgress(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceStartingQuestsProgress(2) after 1 updates the same entity. The finished flag
    /// stays as it was.
    /// </summary>
    public void ReplaceStartingQuestsProgress(int newValue) {
        var entity = startingQuestsProgressEntity;
        if(entity == null) {
            entity = SetStartingQuestsProgress(newValue);
        } else {
            entity.ReplaceStartingQuestsProgress(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasStartingQuestsProgress is false.
    /// </summary>
    public void RemoveStartingQuestsProgress() {
        startingQuestsProgressEntity.Destroy();
    }

    public MetaEntity timeLeftToCoinsAdEntity { get { return GetGroup(MetaMatcher.TimeLeftToCoinsAd).GetSingleEntity(); } }
    public global::Zalvevex.Purchases.TimeLeftToCoinsAdComponent timeLeftToCoinsAd { get { return timeLeftToCoinsAdEntity.timeLeftToCoinsAd; } }
    public bool hasTimeLeftToCoinsAd { get { return timeLeftToCoinsAdEntity != null; } }

    /// <summary>
    /// Stores a float time. This method does not count it down.
    /// </summary>
    public MetaEntity SetTimeLeftToCoinsAd(float newValue) {
        if(hasTimeLeftToCoinsAd) {
            throw new EntitasException("Could not set TimeLeftToCoinsAd!\n" + this + " already has an entity with Zalvevex.Purchases.TimeLeftToCoinsAdComponent!",
                "You should check if the context already has a timeLeftToCoinsAdEntity before setting it or use context.ReplaceTimeLeftToCoinsAd().");
        }
        var entity = CreateEntity();
        entity.AddTimeLeftToCoinsAd(newValue);
        return entity;
    }

    /// <summary>
    /// Each tick that lowers the time goes through here. The first call creates the entity and
    /// later calls update it.
    /// </summary>
    public void ReplaceTimeLeftToCoinsAd(float newValue) {
        var entity = timeLeftToCoinsAdEntity;
        if(entity == null) {
            entity = SetTimeLeftToCoinsAd(newValue);
        } else {
            entity.ReplaceTimeLeftToCoinsAd(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasTimeLeftToCoinsAd must be true.
    /// </summary>
    public void RemoveTimeLeftToCoinsAd() {
        timeLeftToCoinsAdEntity.Destroy();
    }

    public MetaEntity timeLeftToFreeCoinsEntity { get { return GetGroup(MetaMatcher.TimeLeftToFreeCoins).GetSingleEntity(); } }
    public global::Zalvevex.Purchases.TimeLeftToFreeCoinsComponent timeLeftToFreeCoins { get { return timeLeftToFreeCoinsEntity.timeLeftToFreeCoins; } }
    public bool hasTimeLeftToFreeCoins { get { return timeLeftToFreeCoinsEntity != null; } }

    /// <summary>
    /// A float kept on its own entity, apart from FreeCoinsAvailableDate and the
    /// isFreeCoinsAvailable flag.
    /// </summary>
    public MetaEntity SetTimeLeftToFreeCoins(float newValue) {
        if(hasTimeLeftToFreeCoins) {
            throw new EntitasException("Could not set TimeLeftToFreeCoins!\n" + this + " already has an entity with Zalvevex.Purchases.TimeLeftToFreeCoinsComponent!",
                "You should check if the context already has a timeLeftToFreeCoinsEntity before setting it or use context.ReplaceTimeLeftToFreeCoins().");
        }
        var entity = CreateEntity();
        entity.AddTimeLeftToFreeCoins(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceTimeLeftToFreeCoins(60f) and then 59f leaves one entity holding 59.
    /// </summary>
    public void ReplaceTimeLeftToFreeCoins(float newValue) {
        var entity = timeLeftToFreeCoinsEntity;
        if(entity == null) {
            entity = SetTimeLeftToFreeCoins(newValue);
        } else {
            entity.ReplaceTimeLeftToFreeCoins(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasTimeLeftToFreeCoins is false.
    /// </summary>
    public void RemoveTimeLeftToFreeCoins() {
        timeLeftToFreeCoinsEntity.Destroy();
    }

    public MetaEntity timeToNextQuestEntity { get { return GetGroup(MetaMatcher.TimeToNextQuest).GetSingleEntity(); } }
    public global::Zalvevex.Quests.TimeToNextQuestComponent timeToNextQuest { get { return timeToNextQuestEntity.timeToNextQuest; } }
    public bool hasTimeToNextQuest { get { return timeToNextQuestEntity != null; } }

    /// <summary>
    /// Stores a float time, apart from NextQuestAvailableDate. The two are not kept in step here.
    /// </summary>
    public MetaEntity SetTimeToNextQuest(float newValue) {
        if(hasTimeToNextQuest) {
            throw new EntitasException("Could not set TimeToNextQuest!\n" + this + " already has an entity with Zalvevex.Quests.TimeToNextQuestComponent!",
                "You should check if the context already has a timeToNextQuestEntity before setting it or use context.ReplaceTimeToNextQuest().");
        }
        var entity = CreateEntity();
        entity.AddTimeToNextQuest(newValue);
        return entity;
    }

    /// <summary>
    /// The first call creates the entity and later calls replace its time.
    /// </summary>
    public void ReplaceTimeToNextQuest(float newValue) {
        var entity = timeToNextQuestEntity;
        if(entity == null) {
            entity = SetTimeToNextQuest(newValue);
        } else {
            entity.ReplaceTimeToNextQuest(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasTimeToNextQuest must be true.
    /// </summary>
    public void RemoveTimeToNextQuest() {
        timeToNextQuestEntity.Destroy();
    }

    public MetaEntity unlockedSkinCacheEntity { get { return GetGroup(MetaMatcher.UnlockedSkinCache).GetSingleEntity(); } }
    public global::Zalvevex.Inventory.Skins.UnlockedSkinCacheComponent unlockedSkinCache { get { return unlockedSkinCacheEntity.unlockedSkinCache; } }
    public bool hasUnlockedSkinCache { get { return unlockedSkinCacheEntity != null; } }

    /// <summary>
    /// Passes the set of ints to the component. This method does not check it for null or empty.
    /// </summary>
    public MetaEntity SetUnlockedSkinCache(System.Collections.Generic.HashSet<int> newValue) {
        if(hasUnlockedSkinCache) {
            throw new EntitasException("Could not set UnlockedSkinCache!\n" + this + " already has an entity with Zalvevex.Inventory.Skins.UnlockedSkinCacheComponent!",
                "You should check if the context already has a unlockedSkinCacheEntity before setting it or use context.ReplaceUnlockedSkinCache().");
        }
        var entity = CreateEntity();
        entity.AddUnlockedSkinCache(newValue);
        return entity;
    }

    /// <summary>
    /// Swapping in a new set uses the replace path. Adding ids to the current set directly does not
    /// call this method.
    /// </summary>
    public void ReplaceUnlockedSkinCache(System.Collections.Generic.HashSet<int> newValue) {
        var entity = unlockedSkinCacheEntity;
        if(entity == null) {
            entity = SetUnlockedSkinCache(newValue);
        } else {
            entity.ReplaceUnlockedSkinCache(newValue);
        }
    }

    /// <summary>
    /// Afterwards hasUnlockedSkinCache is false, which differs from holding an empty set.
    /// </summary>
    public void RemoveUnlockedSkinCache() {
        unlockedSkinCacheEntity.Destroy();
    }

    public MetaEntity usedAdReviveEntity { get { return GetGroup(MetaMatcher.UsedAdRevive).GetSingleEntity(); } }
    public global::Zalvevex.Revive.UsedAdReviveComponent usedAdRevive { get { return usedAdReviveEntity.usedAdRevive; } }
    public bool hasUsedAdRevive { get { return usedAdReviveEntity != null; } }

    /// <summary>
    /// A bool value component: false still creates the entity and makes hasUsedAdRevive true.
    /// </summary>
    public MetaEntity SetUsedAdRevive(bool newValue) {
        if(hasUsedAdRevive) {
            throw new EntitasException("Could not set UsedAdRevive!\n" + this + " already has an entity with Zalvevex.Revive.UsedAdReviveComponent!",
                "You should check if the context already has a usedAdReviveEntity before setting it or use context.ReplaceUsedAdRevive().");
        }
        var entity = CreateEntity();
        entity.AddUsedAdRevive(newValue);
        return entity;
    }

    /// <summary>
    /// Toggles the stored bool on the existing entity, or creates the entity on the first call.
    /// </summary>
    public void ReplaceUsedAdRevive(bool newValue) {
        var entity = usedAdReviveEntity;
        if(entity == null) {
            entity = SetUsedAdRevive(newValue);
        } else {
            entity.ReplaceUsedAdRevive(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasUsedAdRevive is false.
    /// </summary>
    public void RemoveUsedAdRevive() {
        usedAdReviveEntity.Destroy();
    }

    public MetaEntity usedFreeReviveEntity { get { return GetGroup(MetaMatcher.UsedFreeRevive).GetSingleEntity(); } }
    public global::Zalvevex.Revive.UsedFreeReviveComponent usedFreeRevive { get { return usedFreeReviveEntity.usedFreeRevive; } }
    public bool hasUsedFreeRevive { get { return usedFreeReviveEntity != null; } }

    /// <summary>
    /// Separate from UsedAdRevive and HasFreeRevive, each of which has its own entity.
    /// </summary>
    public MetaEntity SetUsedFreeRevive(bool newValue) {
        if(hasUsedFreeRevive) {
            throw new EntitasException("Could not set UsedFreeRevive!\n" + this + " already has an entity with Zalvevex.Revive.UsedFreeReviveComponent!",
                "You should check if the context already has a usedFreeReviveEntity before setting it or use context.ReplaceUsedFreeRevive().");
        }
        var entity = CreateEntity();
        entity.AddUsedFreeRevive(newValue);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceUsedFreeRevive(true) after Set(false) keeps one entity and stores true.
    /// </summary>
    public void ReplaceUsedFreeRevive(bool newValue) {
        var entity = usedFreeReviveEntity;
        if(entity == null) {
            entity = SetUsedFreeRevive(newValue);
        } else {
            entity.ReplaceUsedFreeRevive(newValue);
        }
    }

    /// <summary>
    /// Precondition: hasUsedFreeRevive must be true.
    /// </summary>
    public void RemoveUsedFreeRevive() {
        usedFreeReviveEntity.Destroy();
    }

    public MetaEntity userIdEntity { get { return GetGroup(MetaMatcher.UserId).GetSingleEntity(); } }
    public global::Zalvevex.User.UserIdComponent userId { get { return userIdEntity.userId; } }
    public bool hasUserId { get { return userIdEntity != null; } }

    /// <summary>
    /// The id string is stored without a null or empty check.
    /// </summary>
    public MetaEntity SetUserId(string newValue) {
        if(hasUserId) {
            throw new EntitasException("Could not set UserId!\n" + this + " already has an entity with Zalvevex.User.UserIdComponent!",
                "You should check if the context already has a userIdEntity before setting it or use context.ReplaceUserId().");
        }
        var entity = CreateEntity();
        entity.AddUserId(newValue);
        return entity;
    }

    /// <summary>
    /// Upsert: the first call creates the id entity and later calls replace the string.
    /// </summary>
    public void ReplaceUserId(string newValue) {
        var entity = userIdEntity;
        if(entity == null) {
            entity = SetUserId(newValue);
        } else {
            entity.ReplaceUserId(newValue);
        }
    }

    /// <summary>
    /// Throws NullReferenceException when hasUserId is false.
    /// </summary>
    public void RemoveUserId() {
        userIdEntity.Destroy();
    }

    public MetaEntity zoneIntervalSpawnConditionEntity { get { return GetGroup(MetaMatcher.ZoneIntervalSpawnCondition).GetSingleEntity(); } }
    public global::Zalvevex.Board.ZoneIntervalSpawnConditionComponent zoneIntervalSpawnCondition { get { return zoneIntervalSpawnConditionEntity.zoneIntervalSpawnCondition; } }
    public bool hasZoneIntervalSpawnCondition { get { return zoneIntervalSpawnConditionEntity != null; } }

    /// <summary>
    /// Maps each ScriptableObject key to a list of Vector3 positions. This method checks neither
    /// the dictionary nor its lists.
    /// </summary>
    public MetaEntity SetZoneIntervalSpawnCondition(global::System.Collections.Generic.Dictionary<UnityEngine.ScriptableObject,System.Collections.Generic.List<UnityEngine.Vector3>> newValues) {
        if(hasZoneIntervalSpawnCondition) {
            throw new EntitasException("Could not set ZoneIntervalSpawnCondition!\n" + this + " already has an entity with Zalvevex.Board.ZoneIntervalSpawnConditionComponent!",
                "You should check if the context already has a zoneIntervalSpawnConditionEntity before setting it or use context.ReplaceZoneIntervalSpawnCondition().");
        }
        var entity = CreateEntity();
        entity.AddZoneIntervalSpawnCondition(newValues);
        return entity;
    }

    /// <summary>
    /// Swapping in a new dictionary uses the replace path. Changes made inside the current
    /// dictionary or its lists do not call this method.
    /// </summary>
    public void ReplaceZoneIntervalSpawnCondition(global::System.Collections.Generic.Dictionary<UnityEngine.ScriptableObject,System.Collections.Generic.List<UnityEngine.Vector3>> newValues) {
        var entity = zoneIntervalSpawnConditionEntity;
        if(entity == null) {
            entity = SetZoneIntervalSpawnCondition(newValues);
        } else {
            entity.ReplaceZoneIntervalSpawnCondition(newValues);
        }
    }

    /// <summary>
    /// Precondition: hasZoneIntervalSpawnCondition must be true, or Destroy runs on null and
    /// throws.
    /// </summary>
    public void RemoveZoneIntervalSpawnCondition() {
        zoneIntervalSpawnConditionEntity.Destroy();
    }
}
