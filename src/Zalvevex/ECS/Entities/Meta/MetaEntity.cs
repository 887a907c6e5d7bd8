/*
 * Gives a typed API over a generic Entitas entity. Each member group binds one component type to a
 * fixed integer slot and forwards to HasComponent, GetComponent, AddComponent, ReplaceComponent or
 * RemoveComponent with that slot. Bool flag properties toggle marker components whose fields they
 * never set. They do nothing when the value is unchanged; otherwise they attach an instance from
 * the slot's pool, or a shared static one, or remove it. Data groups pair a getter and has-check
 * with Add, Replace and Remove methods that fill a pooled instance from CreateComponent before
 * attaching it. Each group uses one slot throughout, and callers check the has-member first,
 * because Entitas throws on a missing or duplicate component.
 */
using System.Collections.Generic;
using Zalvevex;
using Zalvevex.Ads;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.DailyOffer;
using Zalvevex.Effect;
using Zalvevex.Effect.Pickup;
using Zalvevex.Experience;
using Zalvevex.Gacha;
using Zalvevex.GameVersion;
using Zalvevex.InitialOffer;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.MetaLevel;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Inventory.Skins;
using Zalvevex.Purchases;
using Zalvevex.Quality;
using Zalvevex.Quests;
using Zalvevex.RateUs;
using Zalvevex.Revive;
using Zalvevex.Round;
using Zalvevex.User;
using Cyririx.Round;

/// <summary>
/// The class declares no instance fields, so all per-entity state lives in the base entity's
/// component array and every accessor here reads or writes one slot of it. If a slot number is
/// changed in one member but not in the others of its group, that group would read one component
/// and write another.
/// </summary>
public sealed class MetaEntity : Entitas.Entity, IDestroyEntity
{
	/// <summary>
	/// Shared marker for slot 6, used by isBonfireVisited only when that slot's pool has nothing to
	/// pop. Because the field is static, the same object can be attached to many MetaEntity
	/// instances at once. That works only because the flag setters never write a field on it.
	/// </summary>
	private static readonly BonfireVisitedComponent bonfireVisitedComponent = new BonfireVisitedComponent();
	private static readonly ClaimQuestRewardComponent claimQuestRewardComponent = new ClaimQuestRewardComponent();
	/// <summary>
	/// Fallback marker for slot 19, read by flagCloudSaveSyncCompleted when the pool for that slot
	/// is empty.
	/// </summary>
	private static readonly CloudSaveSyncCompletedComponent cloudSaveSyncCompletedComponent = new CloudSaveSyncCompletedComponent();
	private static readonly CoinsAdAvailableComponent coinsAdAvailableComponent = new CoinsAdAvailableComponent();
	private static readonly CompleteQuestComponent completeQuestComponent = new CompleteQuestComponent();
	/// <summary>
	/// Fallback marker for slot 21, used by flagDestroy. Like the other static markers it is only a
	/// fallback and is never modified by this class.
	/// </summary>
	private static readonly DestroyComponent destroyComponent = new DestroyComponent();
	private static readonly FreeCoinsAvailableComponent freeCoinsAvailableComponent = new FreeCoinsAvailableComponent();
	private static readonly GachaReadyComponent gachaReadyComponent = new GachaReadyComponent();
	private static readonly InAppStoreReadyComponent inAppStoreReadyComponent = new InAppStoreReadyComponent();
	private static readonly NewQuestForcedComponent newQuestForcedComponent = new NewQuestForcedComponent();
	private static readonly NotificationRegisterComponent notificationRegisterComponent = new NotificationRegisterComponent();
	private static readonly PlayerReadyToLevelUpComponent playerReadyToLevelUpComponent = new PlayerReadyToLevelUpComponent();
	private static readonly ReviveForAdRequestComponent reviveForAdRequestComponent = new ReviveForAdRequestComponent();
	private static readonly ReviveForCurrencyRequestComponent reviveForCurrencyRequestComponent = new ReviveForCurrencyRequestComponent();
	private static readonly ReviveForFreeRequestComponent reviveForFreeRequestComponent = new ReviveForFreeRequestComponent();
	/// <summary>
	/// Fallback marker for slot 117, behind flagSaveRequest. Entitas pushes a removed component
	/// back onto its pool, so after a removal this same static object can be handed out again by
	/// the pool, not only through this field.
	/// </summary>
	private static readonly SaveRequestComponent saveRequestComponent = new SaveRequestComponent();

	/// <summary>
	/// True exactly when slot 19 holds a component. Assigning true attaches a marker and assigning
	/// false detaches it. Assigning the value it already has is a no-op, so a caller can set it
	/// repeatedly without raising add or remove events each time.
	/// </summary>
	public bool flagCloudSaveSyncCompleted
	{
		// HasComponent only tests whether the slot is occupied, so this read never throws, unlike
		// the data getters further down that cast GetComponent.
		get { return HasComponent(19); }
		set
		{
			// This guard makes repeated assignment harmless. Entitas throws when adding to an
			// occupied slot or removing from an empty one, so without the guard, setting true
			// twice, or setting false on an entity that never had the flag, would raise an
			// exception.
			if (value != flagCloudSaveSyncCompleted)
			{
				// The slot number is held in a local so the pool lookup, the add and the remove
				// all use the same value.
				var index = 19;
				if (value)
				{
					// The pool belongs to the context and is shared by all its entities, so an
					// instance popped here may earlier have been attached to a different entity.
					var componentPool = GetComponentPool(index);
					// Checking Count first avoids the InvalidOperationException a Stack throws
					// when popped empty. Example: while no slot-19 component has been removed yet,
					// the pool is empty and the static cloudSaveSyncCompletedComponent is
					// attached. Once one has been removed, the pool holds it and Pop returns that
					// instance instead.
					var component = componentPool.Count > 0 ? componentPool.Pop() : cloudSaveSyncCompletedComponent;

					// AddComponent also raises the entity's component-added event, which is how
					// Entitas groups matching slot 19 pick up the entity.
					AddComponent(index, component);
				}
				else
				{
					// RemoveComponent raises the removed event and pushes the instance back onto
					// the slot's pool, which is where the Pop above later finds reusable markers.
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Trace on slot 76. The flag starts false and is assigned true: HasComponent(76) is false, the
	/// guard passes, the pool is empty and the static claimQuestRewardComponent is attached.
	/// Assigning true again fails the guard and does nothing. Assigning false removes the component
	/// and sends it to the pool.
	/// </summary>
	public bool flagClaimQuestReward
	{
		get { return HasComponent(76); }
		set
		{
			if (value != flagClaimQuestReward)
			{
				var index = 76;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : claimQuestRewardComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Same toggle on slot 77. Only presence matters, so two assignments of true in a row leave one
	/// component and raise the added event once.
	/// </summary>
	public bool flagCompleteQuest
	{
		get { return HasComponent(77); }
		set
		{
			if (value != flagCompleteQuest)
			{
				var index = 77;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : completeQuestComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 6. The property name uses the is- prefix instead of flag-, but the mechanics
	/// are identical to the flag properties above.
	/// </summary>
	public bool isBonfireVisited
	{
		get { return HasComponent(6); }
		set
		{
			if (value != isBonfireVisited)
			{
				var index = 6;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : bonfireVisitedComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 60. It is independent of coinsAdAvailableDate at slot 61 and
	/// timeLeftToCoinsAd at slot 71. Nothing in this class updates one when another changes, so
	/// keeping them consistent is up to the callers.
	/// </summary>
	public bool isCoinsAdAvailable
	{
		get { return HasComponent(60); }
		set
		{
			if (value != isCoinsAdAvailable)
			{
				var index = 60;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : coinsAdAvailableComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 65. As with the coins-ad marker, this class does not link it to
	/// freeCoinsAvailableDate (slot 66) or timeLeftToFreeCoins (slot 72).
	/// </summary>
	public bool isFreeCoinsAvailable
	{
		get { return HasComponent(65); }
		set
		{
			if (value != isFreeCoinsAvailable)
			{
				var index = 65;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : freeCoinsAvailableComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 21. Setting it attaches a component and nothing else: this class does not
	/// destroy the entity, clear any other slot or detach listeners when the flag is set.
	/// </summary>
	public bool flagDestroy
	{
		get { return HasComponent(21); }
		set
		{
			if (value != flagDestroy)
			{
				var index = 21;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : destroyComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 30. It lives apart from gachaState at slot 32 and gachaReward at slot 31, so
	/// an entity can be marked ready while holding any gacha state, or none.
	/// </summary>
	public bool isGachaReady
	{
		get { return HasComponent(30); }
		set
		{
			if (value != isGachaReady)
			{
				var index = 30;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : gachaReadyComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 68. As with every marker, reading it costs only a slot check, and assigning
	/// it the same value twice raises no event.
	/// </summary>
	public bool isInAppStoreReady
	{
		get { return HasComponent(68); }
		set
		{
			if (value != isInAppStoreReady)
			{
				var index = 68;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : inAppStoreReadyComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 84. It is separate from the forced field of QuestComponent at slot 88.
	/// Setting this flag does not change quest.forced, and AddQuest(true) does not set this flag.
	/// </summary>
	public bool isNewQuestForced
	{
		get { return HasComponent(84); }
		set
		{
			if (value != isNewQuestForced)
			{
				var index = 84;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : newQuestForcedComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 57. It is unrelated in code to notificationState at slot 58, whose
	/// notificationsEnabled bool can be true or false whether or not this marker is present.
	/// </summary>
	public bool isNotificationRegister
	{
		get { return HasComponent(57); }
		set
		{
			if (value != isNotificationRegister)
			{
				var index = 57;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : notificationRegisterComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 51. It is not derived from experience (slot 27) or metaLevel (slot 49);
	/// something outside this class must set and clear it.
	/// </summary>
	public bool isPlayerReadyToLevelUp
	{
		get { return HasComponent(51); }
		set
		{
			if (value != isPlayerReadyToLevelUp)
			{
				var index = 51;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : playerReadyToLevelUpComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// The revive-request markers occupy slots 100, 101 and 102 and do not exclude each other.
	/// Setting this one true leaves the currency and free request markers as they were, so an
	/// entity can carry several requests at once.
	/// </summary>
	public bool isReviveForAdRequest
	{
		get { return HasComponent(100); }
		set
		{
			if (value != isReviveForAdRequest)
			{
				var index = 100;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : reviveForAdRequestComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 101. Its toggle does not consult revivePrice (slot 103) or currency (slot
	/// 47); it only records the request.
	/// </summary>
	public bool isReviveForCurrencyRequest
	{
		get { return HasComponent(101); }
		set
		{
			if (value != isReviveForCurrencyRequest)
			{
				var index = 101;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : reviveForCurrencyRequestComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 102. It is separate from the hasFreeRevive bool component at slot 98 and the
	/// usedFreeRevive bool at slot 110.
	/// </summary>
	public bool isReviveForFreeRequest
	{
		get { return HasComponent(102); }
		set
		{
			if (value != isReviveForFreeRequest)
			{
				var index = 102;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : reviveForFreeRequestComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 117. Setting it true while it is already true is ignored, so several requests
	/// made before the marker is cleared add up to a single component.
	/// </summary>
	public bool flagSaveRequest
	{
		get { return HasComponent(117); }
		set
		{
			if (value != flagSaveRequest)
			{
				var index = 117;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0 ? componentPool.Pop() : saveRequestComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Casts whatever sits in slot 41. In Entitas GetComponent throws when the slot is empty, so
	/// check hasActiveInitialOffer first. A component of another type in slot 41 would instead fail
	/// the cast with InvalidCastException.
	/// </summary>
	public ActiveInitialOfferComponent activeInitialOffer { get { return (ActiveInitialOfferComponent)GetComponent(41); } }
	public bool hasActiveInitialOffer { get { return HasComponent(41); } }

	/// <summary>
	/// CreateComponent pops a recycled ActiveInitialOfferComponent from slot 41's pool or makes a
	/// new one. The value field is overwritten, so no stale offer carries over from earlier use.
	/// AddComponent then attaches it and throws if slot 41 is already filled.
	/// </summary>
	public void AddActiveInitialOffer(InitialOfferShopItem newValue)
	{
		int index = 41;
		ActiveInitialOfferComponent component = CreateComponent<ActiveInitialOfferComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Same filling as the add, but ReplaceComponent also works on an empty slot, where it behaves
	/// as an add. When a different instance was there, Entitas returns the old one to the pool and
	/// raises the replaced event.
	/// </summary>
	public void ReplaceActiveInitialOffer(InitialOfferShopItem newValue)
	{
		int index = 41;
		ActiveInitialOfferComponent component = CreateComponent<ActiveInitialOfferComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	/// <summary>
	/// Entitas throws when removing from an empty slot, so guard the call with
	/// hasActiveInitialOffer when presence is uncertain.
	/// </summary>
	public void RemoveActiveInitialOffer()
	{
		RemoveComponent(41);
	}

	/// <summary>
	/// Slot 0 holds five ad-result fields that the methods below always write together. This class
	/// offers no way to change one field alone and notify listeners, short of building a whole new
	/// component.
	/// </summary>
	public AdEndDataComponent adEndData { get { return (AdEndDataComponent)GetComponent(0); } }
	public bool hasAdEndData { get { return HasComponent(0); } }

	/// <summary>
	/// Example: AddAdEndData(id, type, status, placement, 2.5f) fills all five fields of a pooled
	/// instance, including duration = 2.5, before attaching it. The strings are stored as given,
	/// and nothing here checks them for null or empty.
	/// </summary>
	public void AddAdEndData(string newId, AdProvider.AdType newType, AdProvider.AdStatus newStatus, string newPlacement, float newDuration)
	{
		int index = 0;
		AdEndDataComponent component = CreateComponent<AdEndDataComponent>(index);
		component.id = newId;
		component.type = newType;
		component.status = newStatus;
		component.placement = newPlacement;
		component.duration = newDuration;
		AddComponent(index, component);
	}

	/// <summary>
	/// Writing adEndData.duration directly would change the value without a replaced event, so
	/// groups watching slot 0 would not notice. This method is the route that raises the event.
	/// </summary>
	public void ReplaceAdEndData(string newId, AdProvider.AdType newType, AdProvider.AdStatus newStatus, string newPlacement, float newDuration)
	{
		int index = 0;
		AdEndDataComponent component = CreateComponent<AdEndDataComponent>(index);
		component.id = newId;
		component.type = newType;
		component.status = newStatus;
		component.placement = newPlacement;
		component.duration = newDuration;
		ReplaceComponent(index, component);
	}

	public void RemoveAdEndData()
	{
		RemoveComponent(0);
	}

	/// <summary>
	/// Slot 1 holds one ad type. An entity has at most one component per slot, so only one adType
	/// can be recorded at a time: a second ReplaceAdReady overwrites the first, and a second
	/// AddAdReady throws.
	/// </summary>
	public AdReadyComponent adReady { get { return (AdReadyComponent)GetComponent(1); } }
	public bool hasAdReady { get { return HasComponent(1); } }

	public void AddAdReady(AdProvider.AdType newAdType)
	{
		int index = 1;
		AdReadyComponent component = CreateComponent<AdReadyComponent>(index);
		component.adType = newAdType;
		AddComponent(index, component);
	}

	/// <summary>
	/// Each call pulls a fresh or recycled instance, and Entitas then pools the one it replaces.
	/// Calling this on every update therefore cycles instances through the pool instead of
	/// allocating a new one each time.
	/// </summary>
	public void ReplaceAdReady(AdProvider.AdType newAdType)
	{
		int index = 1;
		AdReadyComponent component = CreateComponent<AdReadyComponent>(index);
		component.adType = newAdType;
		ReplaceComponent(index, component);
	}

	public void RemoveAdReady()
	{
		RemoveComponent(1);
	}

	/// <summary>
	/// Slot 4 mirrors slot 1 in shape, with a single adType, but is a separate component, so
	/// holding an adReady does not imply holding an adStart or the reverse.
	/// </summary>
	public AdStartComponent adStart { get { return (AdStartComponent)GetComponent(4); } }
	public bool hasAdStart { get { return HasComponent(4); } }

	public void AddAdStart(AdProvider.AdType newAdType)
	{
		int index = 4;
		AdStartComponent component = CreateComponent<AdStartComponent>(index);
		component.adType = newAdType;
		AddComponent(index, component);
	}

	public void ReplaceAdStart(AdProvider.AdType newAdType)
	{
		int index = 4;
		AdStartComponent component = CreateComponent<AdStartComponent>(index);
		component.adType = newAdType;
		ReplaceComponent(index, component);
	}

	public void RemoveAdStart()
	{
		RemoveComponent(4);
	}

	/// <summary>
	/// The listener reference is stored as passed, so the entity keeps that object reachable until
	/// a remove or replace drops it. Slot 5 holds one listener only; a second
	/// AddBiomeChangedListener throws instead of appending.
	/// </summary>
	public BiomeChangedListenerComponent biomeChangedListener { get { return (BiomeChangedListenerComponent)GetComponent(5); } }
	public bool hasBiomeChangedListener { get { return HasComponent(5); } }

	public void AddBiomeChangedListener(IBiomeChangedListener newListener)
	{
		int index = 5;
		BiomeChangedListenerComponent component = CreateComponent<BiomeChangedListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	/// <summary>
	/// Swapping the listener goes through this method. The previous component goes back to the pool
	/// still holding its old listener reference until CreateComponent hands it out and the field is
	/// overwritten.
	/// </summary>
	public void ReplaceBiomeChangedListener(IBiomeChangedListener newListener)
	{
		int index = 5;
		BiomeChangedListenerComponent component = CreateComponent<BiomeChangedListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveBiomeChangedListener()
	{
		RemoveComponent(5);
	}

	/// <summary>
	/// DateTime is a value type, so the component keeps its own copy and later changes to the
	/// caller's variable do not reach it. The Kind (local, UTC or unspecified) is kept exactly as
	/// passed.
	/// </summary>
	public ClaimedTimeComponent claimedTime { get { return (ClaimedTimeComponent)GetComponent(75); } }
	public bool hasClaimedTime { get { return HasComponent(75); } }

	public void AddClaimedTime(System.DateTime newValue)
	{
		int index = 75;
		ClaimedTimeComponent component = CreateComponent<ClaimedTimeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceClaimedTime(System.DateTime newValue)
	{
		int index = 75;
		ClaimedTimeComponent component = CreateComponent<ClaimedTimeComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveClaimedTime()
	{
		RemoveComponent(75);
	}

	/// <summary>
	/// Slot 61 stores a DateTime. DateTime comparisons look only at ticks and ignore Kind, so
	/// callers comparing this value with a current time should use the same Kind on both sides to
	/// get meaningful results.
	/// </summary>
	public CoinsAdAvailableDateComponent coinsAdAvailableDate { get { return (CoinsAdAvailableDateComponent)GetComponent(61); } }
	public bool hasCoinsAdAvailableDate { get { return HasComponent(61); } }

	public void AddCoinsAdAvailableDate(System.DateTime newValue)
	{
		int index = 61;
		CoinsAdAvailableDateComponent component = CreateComponent<CoinsAdAvailableDateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceCoinsAdAvailableDate(System.DateTime newValue)
	{
		int index = 61;
		CoinsAdAvailableDateComponent component = CreateComponent<CoinsAdAvailableDateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveCoinsAdAvailableDate()
	{
		RemoveComponent(61);
	}

	/// <summary>
	/// One ICoinsAdAvailableListener per entity, at slot 62. A null listener is accepted and
	/// stored, since neither method checks its argument.
	/// </summary>
	public CoinsAdAvailableListenerComponent coinsAdAvailableListener { get { return (CoinsAdAvailableListenerComponent)GetComponent(62); } }
	public bool hasCoinsAdAvailableListener { get { return HasComponent(62); } }

	public void AddCoinsAdAvailableListener(ICoinsAdAvailableListener newListener)
	{
		int index = 62;
		CoinsAdAvailableListenerComponent component = CreateComponent<CoinsAdAvailableListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceCoinsAdAvailableListener(ICoinsAdAvailableListener newListener)
	{
		int index = 62;
		CoinsAdAvailableListenerComponent component = CreateComponent<CoinsAdAvailableListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveCoinsAdAvailableListener()
	{
		RemoveComponent(62);
	}

	/// <summary>
	/// Stores any float, including zero, negative values or NaN; no range check happens here.
	/// Example: ReplaceCoinsMultiplier(1.5f) simply puts 1.5 in slot 44, whatever was there before.
	/// </summary>
	public CoinsMultiplierComponent coinsMultiplier { get { return (CoinsMultiplierComponent)GetComponent(44); } }
	public bool hasCoinsMultiplier { get { return HasComponent(44); } }

	public void AddCoinsMultiplier(float newValue)
	{
		int index = 44;
		CoinsMultiplierComponent component = CreateComponent<CoinsMultiplierComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceCoinsMultiplier(float newValue)
	{
		int index = 44;
		CoinsMultiplierComponent component = CreateComponent<CoinsMultiplierComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveCoinsMultiplier()
	{
		RemoveComponent(44);
	}

	/// <summary>
	/// Only the dictionary reference is stored. Entries the caller adds or changes later show up
	/// through countSpawnCondition.values at once but raise no component event; only a Replace call
	/// signals a change.
	/// </summary>
	public CountSpawnConditionComponent countSpawnCondition { get { return (CountSpawnConditionComponent)GetComponent(7); } }
	public bool hasCountSpawnCondition { get { return HasComponent(7); } }

	public void AddCountSpawnCondition(Dictionary<UnityEngine.ScriptableObject, int> newValues)
	{
		int index = 7;
		CountSpawnConditionComponent component = CreateComponent<CountSpawnConditionComponent>(index);
		component.values = newValues;
		AddComponent(index, component);
	}

	public void ReplaceCountSpawnCondition(Dictionary<UnityEngine.ScriptableObject, int> newValues)
	{
		int index = 7;
		CountSpawnConditionComponent component = CreateComponent<CountSpawnConditionComponent>(index);
		component.values = newValues;
		ReplaceComponent(index, component);
	}

	public void RemoveCountSpawnCondition()
	{
		RemoveComponent(7);
	}

	/// <summary>
	/// Example: ReplaceCurrencyChanged(120, 95) stores fromValue 120 and toValue 95. The two
	/// numbers are not tied to the currency component at slot 47, so whoever calls this must pass
	/// values that agree with it.
	/// </summary>
	public CurrencyChangedComponent currencyChanged { get { return (CurrencyChangedComponent)GetComponent(45); } }
	public bool hasCurrencyChanged { get { return HasComponent(45); } }

	/// <summary>
	/// Add throws if slot 45 already holds a change record, so a second change must go through
	/// ReplaceCurrencyChanged, or the first record must be removed before adding again.
	/// </summary>
	public void AddCurrencyChanged(int newFromValue, int newToValue)
	{
		int index = 45;
		CurrencyChangedComponent component = CreateComponent<CurrencyChangedComponent>(index);
		component.fromValue = newFromValue;
		component.toValue = newToValue;
		AddComponent(index, component);
	}

	public void ReplaceCurrencyChanged(int newFromValue, int newToValue)
	{
		int index = 45;
		CurrencyChangedComponent component = CreateComponent<CurrencyChangedComponent>(index);
		component.fromValue = newFromValue;
		component.toValue = newToValue;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrencyChanged()
	{
		RemoveComponent(45);
	}

	/// <summary>
	/// Slot 46 holds the listener object for currency changes; replacing it swaps the reference and
	/// raises one replaced event on the entity.
	/// </summary>
	public CurrencyChangedListenerComponent currencyChangedListener { get { return (CurrencyChangedListenerComponent)GetComponent(46); } }
	public bool hasCurrencyChangedListener { get { return HasComponent(46); } }

	public void AddCurrencyChangedListener(ICurrencyChangedListener newListener)
	{
		int index = 46;
		CurrencyChangedListenerComponent component = CreateComponent<CurrencyChangedListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceCurrencyChangedListener(ICurrencyChangedListener newListener)
	{
		int index = 46;
		CurrencyChangedListenerComponent component = CreateComponent<CurrencyChangedListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrencyChangedListener()
	{
		RemoveComponent(46);
	}

	/// <summary>
	/// Slot 47 takes a SecureInt passed through unchanged. The currencyChanged record at slot 45 is
	/// a separate component and is not updated by these methods.
	/// </summary>
	public CurrencyComponent currency { get { return (CurrencyComponent)GetComponent(47); } }
	public bool hasCurrency { get { return HasComponent(47); } }

	public void AddCurrency(SecureInt newValue)
	{
		int index = 47;
		CurrencyComponent component = CreateComponent<CurrencyComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceCurrency(SecureInt newValue)
	{
		int index = 47;
		CurrencyComponent component = CreateComponent<CurrencyComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrency()
	{
		RemoveComponent(47);
	}

	/// <summary>
	/// The shop item is stored in a field named item, not value. Slot 63 holds one item, so an
	/// entity represents at most one currency shop item at a time.
	/// </summary>
	public CurrencyShopItemComponent currencyShopItem { get { return (CurrencyShopItemComponent)GetComponent(63); } }
	public bool hasCurrencyShopItem { get { return HasComponent(63); } }

	public void AddCurrencyShopItem(CurrencyShopItem newItem)
	{
		int index = 63;
		CurrencyShopItemComponent component = CreateComponent<CurrencyShopItemComponent>(index);
		component.item = newItem;
		AddComponent(index, component);
	}

	public void ReplaceCurrencyShopItem(CurrencyShopItem newItem)
	{
		int index = 63;
		CurrencyShopItemComponent component = CreateComponent<CurrencyShopItemComponent>(index);
		component.item = newItem;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrencyShopItem()
	{
		RemoveComponent(63);
	}

	/// <summary>
	/// The component type here is named CurrencyShopItemsListener, without a Component suffix, and
	/// both the cast and CreateComponent use that name. It sits in slot 64, beside the item at 63.
	/// </summary>
	public CurrencyShopItemsListener currencyShopItemsListener { get { return (CurrencyShopItemsListener)GetComponent(64); } }
	public bool hasCurrencyShopItemsListener { get { return HasComponent(64); } }

	public void AddCurrencyShopItemsListener(ICurrencyShopItemsListener newListener)
	{
		int index = 64;
		CurrencyShopItemsListener component = CreateComponent<CurrencyShopItemsListener>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceCurrencyShopItemsListener(ICurrencyShopItemsListener newListener)
	{
		int index = 64;
		CurrencyShopItemsListener component = CreateComponent<CurrencyShopItemsListener>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrencyShopItemsListener()
	{
		RemoveComponent(64);
	}

	/// <summary>
	/// Example: ReplaceCurrentBiome(b, 1500f) records b and startDistance 1500 together.
	/// previousBiome at slot 14 is not touched, so a caller moving to a new biome must set that
	/// separately if it wants the old one kept.
	/// </summary>
	public CurrentBiomeComponent currentBiome { get { return (CurrentBiomeComponent)GetComponent(8); } }
	public bool hasCurrentBiome { get { return HasComponent(8); } }

	/// <summary>
	/// Both fields are written before AddComponent, so any code reacting to the added event sees
	/// the biome and its start distance already filled in.
	/// </summary>
	public void AddCurrentBiome(Biome newValue, float newStartDistance)
	{
		int index = 8;
		CurrentBiomeComponent component = CreateComponent<CurrentBiomeComponent>(index);
		component.value = newValue;
		component.startDistance = newStartDistance;
		AddComponent(index, component);
	}

	public void ReplaceCurrentBiome(Biome newValue, float newStartDistance)
	{
		int index = 8;
		CurrentBiomeComponent component = CreateComponent<CurrentBiomeComponent>(index);
		component.value = newValue;
		component.startDistance = newStartDistance;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrentBiome()
	{
		RemoveComponent(8);
	}

	/// <summary>
	/// The List reference is stored, not a copy, so later changes to the caller's list are visible
	/// through currentDailyOffer.offers without any replaced event. A null list is stored as is.
	/// </summary>
	public CurrentDailyOfferComponent currentDailyOffer { get { return (CurrentDailyOfferComponent)GetComponent(20); } }
	public bool hasCurrentDailyOffer { get { return HasComponent(20); } }

	public void AddCurrentDailyOffer(List<ShopItem> newOffers)
	{
		int index = 20;
		CurrentDailyOfferComponent component = CreateComponent<CurrentDailyOfferComponent>(index);
		component.offers = newOffers;
		AddComponent(index, component);
	}

	public void ReplaceCurrentDailyOffer(List<ShopItem> newOffers)
	{
		int index = 20;
		CurrentDailyOfferComponent component = CreateComponent<CurrentDailyOfferComponent>(index);
		component.offers = newOffers;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrentDailyOffer()
	{
		RemoveComponent(20);
	}

	/// <summary>
	/// Shares its dictionary type with slot 7 but is a distinct slot. Passing the same dictionary
	/// instance to both would make the two components alias one another, so an edit through either
	/// would show up in both.
	/// </summary>
	public DistanceIntervalSpawnConditionComponent distanceIntervalSpawnCondition { get { return (DistanceIntervalSpawnConditionComponent)GetComponent(9); } }
	public bool hasDistanceIntervalSpawnCondition { get { return HasComponent(9); } }

	public void AddDistanceIntervalSpawnCondition(Dictionary<UnityEngine.ScriptableObject, int> newValues)
	{
		int index = 9;
		DistanceIntervalSpawnConditionComponent component = CreateComponent<DistanceIntervalSpawnConditionComponent>(index);
		component.values = newValues;
		AddComponent(index, component);
	}

	public void ReplaceDistanceIntervalSpawnCondition(Dictionary<UnityEngine.ScriptableObject, int> newValues)
	{
		int index = 9;
		DistanceIntervalSpawnConditionComponent component = CreateComponent<DistanceIntervalSpawnConditionComponent>(index);
		component.values = newValues;
		ReplaceComponent(index, component);
	}

	public void RemoveDistanceIntervalSpawnCondition()
	{
		RemoveComponent(9);
	}

	/// <summary>
	/// Stores a bool and an int together. Example: AddDoubleAdSCReward(true, 50) sets isQuest true
	/// and value 50 on one pooled instance before attaching it at slot 2.
	/// </summary>
	public DoubleAdSCRewardComponent doubleAdSCReward { get { return (DoubleAdSCRewardComponent)GetComponent(2); } }
	public bool hasDoubleAdSCReward { get { return HasComponent(2); } }

	public void AddDoubleAdSCReward(bool newIsQuest, int newValue)
	{
		int index = 2;
		DoubleAdSCRewardComponent component = CreateComponent<DoubleAdSCRewardComponent>(index);
		component.isQuest = newIsQuest;
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceDoubleAdSCReward(bool newIsQuest, int newValue)
	{
		int index = 2;
		DoubleAdSCRewardComponent component = CreateComponent<DoubleAdSCRewardComponent>(index);
		component.isQuest = newIsQuest;
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveDoubleAdSCReward()
	{
		RemoveComponent(2);
	}

	/// <summary>
	/// The parameters newOldValue and newNewValue map to the fields oldValue and newValue. Example:
	/// ReplaceExperienceChanged(100, 150) leaves oldValue 100 and newValue 150, and the experience
	/// component at slot 27 is not updated.
	/// </summary>
	public ExperienceChangedComponent experienceChanged { get { return (ExperienceChangedComponent)GetComponent(26); } }
	public bool hasExperienceChanged { get { return HasComponent(26); } }

	public void AddExperienceChanged(int newOldValue, int newNewValue)
	{
		int index = 26;
		ExperienceChangedComponent component = CreateComponent<ExperienceChangedComponent>(index);
		component.oldValue = newOldValue;
		component.newValue = newNewValue;
		AddComponent(index, component);
	}

	public void ReplaceExperienceChanged(int newOldValue, int newNewValue)
	{
		int index = 26;
		ExperienceChangedComponent component = CreateComponent<ExperienceChangedComponent>(index);
		component.oldValue = newOldValue;
		component.newValue = newNewValue;
		ReplaceComponent(index, component);
	}

	public void RemoveExperienceChanged()
	{
		RemoveComponent(26);
	}

	/// <summary>
	/// Slot 27 holds a SecureInt. This class does not fill the experienceChanged record at slot 26
	/// when experience is replaced; callers that want both must write both.
	/// </summary>
	public ExperienceComponent experience { get { return (ExperienceComponent)GetComponent(27); } }
	public bool hasExperience { get { return HasComponent(27); } }

	public void AddExperience(SecureInt newValue)
	{
		int index = 27;
		ExperienceComponent component = CreateComponent<ExperienceComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceExperience(SecureInt newValue)
	{
		int index = 27;
		ExperienceComponent component = CreateComponent<ExperienceComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveExperience()
	{
		RemoveComponent(27);
	}

	/// <summary>
	/// One experience listener per entity. Removing it with RemoveExperienceListener when none is
	/// present throws, like every remove in this class.
	/// </summary>
	public ExperienceListenerComponent experienceListener { get { return (ExperienceListenerComponent)GetComponent(28); } }
	public bool hasExperienceListener { get { return HasComponent(28); } }

	public void AddExperienceListener(IExperienceListener newListener)
	{
		int index = 28;
		ExperienceListenerComponent component = CreateComponent<ExperienceListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceExperienceListener(IExperienceListener newListener)
	{
		int index = 28;
		ExperienceListenerComponent component = CreateComponent<ExperienceListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveExperienceListener()
	{
		RemoveComponent(28);
	}

	/// <summary>
	/// A float multiplier stored without validation. Example: ReplaceExperienceMultiplier(0f) is
	/// accepted and stored as 0, and this class does not treat it as a special case.
	/// </summary>
	public ExperienceMultiplierComponent experienceMultiplier { get { return (ExperienceMultiplierComponent)GetComponent(29); } }
	public bool hasExperienceMultiplier { get { return HasComponent(29); } }

	public void AddExperienceMultiplier(float newValue)
	{
		int index = 29;
		ExperienceMultiplierComponent component = CreateComponent<ExperienceMultiplierComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceExperienceMultiplier(float newValue)
	{
		int index = 29;
		ExperienceMultiplierComponent component = CreateComponent<ExperienceMultiplierComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveExperienceMultiplier()
	{
		RemoveComponent(29);
	}

	/// <summary>
	/// Example: with 2 stored, a caller wanting 1 must call
	/// ReplaceExtraLifeCount(extraLifeCount.value - 1). AddExtraLifeCount(1) would throw because
	/// slot 23 is already filled. Negative counts are not rejected.
	/// </summary>
	public ExtraLifeCountComponent extraLifeCount { get { return (ExtraLifeCountComponent)GetComponent(23); } }
	public bool hasExtraLifeCount { get { return HasComponent(23); } }

	public void AddExtraLifeCount(int newValue)
	{
		int index = 23;
		ExtraLifeCountComponent component = CreateComponent<ExtraLifeCountComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceExtraLifeCount(int newValue)
	{
		int index = 23;
		ExtraLifeCountComponent component = CreateComponent<ExtraLifeCountComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveExtraLifeCount()
	{
		RemoveComponent(23);
	}

	/// <summary>
	/// Slot 66 holds a DateTime copied by value. default(DateTime), which is DateTime.MinValue, is
	/// stored like any other date if passed.
	/// </summary>
	public FreeCoinsAvailableDateComponent freeCoinsAvailableDate { get { return (FreeCoinsAvailableDateComponent)GetComponent(66); } }
	public bool hasFreeCoinsAvailableDate { get { return HasComponent(66); } }

	public void AddFreeCoinsAvailableDate(System.DateTime newValue)
	{
		int index = 66;
		FreeCoinsAvailableDateComponent component = CreateComponent<FreeCoinsAvailableDateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceFreeCoinsAvailableDate(System.DateTime newValue)
	{
		int index = 66;
		FreeCoinsAvailableDateComponent component = CreateComponent<FreeCoinsAvailableDateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveFreeCoinsAvailableDate()
	{
		RemoveComponent(66);
	}

	/// <summary>
	/// One listener per entity at slot 67; a replace swaps the reference, and the old component
	/// goes back to the pool.
	/// </summary>
	public FreeCoinsAvailableListenerComponent freeCoinsAvailableListener { get { return (FreeCoinsAvailableListenerComponent)GetComponent(67); } }
	public bool hasFreeCoinsAvailableListener { get { return HasComponent(67); } }

	public void AddFreeCoinsAvailableListener(IFreeCoinsAvailableListener newListener)
	{
		int index = 67;
		FreeCoinsAvailableListenerComponent component = CreateComponent<FreeCoinsAvailableListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceFreeCoinsAvailableListener(IFreeCoinsAvailableListener newListener)
	{
		int index = 67;
		FreeCoinsAvailableListenerComponent component = CreateComponent<FreeCoinsAvailableListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveFreeCoinsAvailableListener()
	{
		RemoveComponent(67);
	}

	/// <summary>
	/// Both fields are set together. Example: ReplaceGachaReward(skin, false) records the skin with
	/// isNew false at slot 31, without touching unlockedSkin at slot 56 or the skin cache at slot
	/// 55.
	/// </summary>
	public GachaRewardComponent gachaReward { get { return (GachaRewardComponent)GetComponent(31); } }
	public bool hasGachaReward { get { return HasComponent(31); } }

	public void AddGachaReward(PlayerSkin newSkin, bool newIsNew)
	{
		int index = 31;
		GachaRewardComponent component = CreateComponent<GachaRewardComponent>(index);
		component.skin = newSkin;
		component.isNew = newIsNew;
		AddComponent(index, component);
	}

	public void ReplaceGachaReward(PlayerSkin newSkin, bool newIsNew)
	{
		int index = 31;
		GachaRewardComponent component = CreateComponent<GachaRewardComponent>(index);
		component.skin = newSkin;
		component.isNew = newIsNew;
		ReplaceComponent(index, component);
	}

	public void RemoveGachaReward()
	{
		RemoveComponent(31);
	}

	/// <summary>
	/// Slot 32 holds one GachaState; changing it through Replace raises a replaced event that
	/// groups watching slot 32 see.
	/// </summary>
	public GachaStateComponent gachaState { get { return (GachaStateComponent)GetComponent(32); } }
	public bool hasGachaState { get { return HasComponent(32); } }

	public void AddGachaState(GachaState newValue)
	{
		int index = 32;
		GachaStateComponent component = CreateComponent<GachaStateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceGachaState(GachaState newValue)
	{
		int index = 32;
		GachaStateComponent component = CreateComponent<GachaStateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveGachaState()
	{
		RemoveComponent(32);
	}

	/// <summary>
	/// Both states are written by the caller, and Replace does not move the old current into
	/// previous. Example: going from state A to state B needs ReplaceGameState(gameState.current,
	/// B), with gameState.current read before the call.
	/// </summary>
	public GameStateComponent gameState { get { return (GameStateComponent)GetComponent(33); } }
	public bool hasGameState { get { return HasComponent(33); } }

	public void AddGameState(GameState newPrevious, GameState newCurrent)
	{
		int index = 33;
		GameStateComponent component = CreateComponent<GameStateComponent>(index);
		component.previous = newPrevious;
		component.current = newCurrent;
		AddComponent(index, component);
	}

	public void ReplaceGameState(GameState newPrevious, GameState newCurrent)
	{
		int index = 33;
		GameStateComponent component = CreateComponent<GameStateComponent>(index);
		component.previous = newPrevious;
		component.current = newCurrent;
		ReplaceComponent(index, component);
	}

	public void RemoveGameState()
	{
		RemoveComponent(33);
	}

	/// <summary>
	/// One game-state listener per entity, at slot 34, held by strong reference until removed or
	/// replaced.
	/// </summary>
	public GameStateListenerComponent gameStateListener { get { return (GameStateListenerComponent)GetComponent(34); } }
	public bool hasGameStateListener { get { return HasComponent(34); } }

	public void AddGameStateListener(IGameStateListener newListener)
	{
		int index = 34;
		GameStateListenerComponent component = CreateComponent<GameStateListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceGameStateListener(IGameStateListener newListener)
	{
		int index = 34;
		GameStateListenerComponent component = CreateComponent<GameStateListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveGameStateListener()
	{
		RemoveComponent(34);
	}

	/// <summary>
	/// A string stored as passed. The three version strings at slots 35, 38 and 40 are independent
	/// components, and no comparison between them happens in this class.
	/// </summary>
	public GameVersionComponent gameVersion { get { return (GameVersionComponent)GetComponent(35); } }
	public bool hasGameVersion { get { return HasComponent(35); } }

	public void AddGameVersion(string newValue)
	{
		int index = 35;
		GameVersionComponent component = CreateComponent<GameVersionComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceGameVersion(string newValue)
	{
		int index = 35;
		GameVersionComponent component = CreateComponent<GameVersionComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveGameVersion()
	{
		RemoveComponent(35);
	}

	/// <summary>
	/// The list of NoSpawnZone is stored by reference. Edits to it after the call change what
	/// globalZoneIntervalSpawnCondition.values returns, without a component event.
	/// </summary>
	public GlobalZoneIntervalSpawnConditionComponent globalZoneIntervalSpawnCondition { get { return (GlobalZoneIntervalSpawnConditionComponent)GetComponent(10); } }
	public bool hasGlobalZoneIntervalSpawnCondition { get { return HasComponent(10); } }

	public void AddGlobalZoneIntervalSpawnCondition(List<NoSpawnZone> newValues)
	{
		int index = 10;
		GlobalZoneIntervalSpawnConditionComponent component = CreateComponent<GlobalZoneIntervalSpawnConditionComponent>(index);
		component.values = newValues;
		AddComponent(index, component);
	}

	public void ReplaceGlobalZoneIntervalSpawnCondition(List<NoSpawnZone> newValues)
	{
		int index = 10;
		GlobalZoneIntervalSpawnConditionComponent component = CreateComponent<GlobalZoneIntervalSpawnConditionComponent>(index);
		component.values = newValues;
		ReplaceComponent(index, component);
	}

	public void RemoveGlobalZoneIntervalSpawnCondition()
	{
		RemoveComponent(10);
	}

	/// <summary>
	/// This bool component gives three observable states: the slot can be empty, hold false or hold
	/// true. hasHasBeenShown reports only presence, so hasBeenShown.value must be read for the flag
	/// itself.
	/// </summary>
	public HasBeenShownComponent hasBeenShown { get { return (HasBeenShownComponent)GetComponent(42); } }
	public bool hasHasBeenShown { get { return HasComponent(42); } }

	public void AddHasBeenShown(bool newValue)
	{
		int index = 42;
		HasBeenShownComponent component = CreateComponent<HasBeenShownComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceHasBeenShown(bool newValue)
	{
		int index = 42;
		HasBeenShownComponent component = CreateComponent<HasBeenShownComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveHasBeenShown()
	{
		RemoveComponent(42);
	}

	/// <summary>
	/// The same three-state pattern as slot 42. AddHasFinishedStartingQuests(false) still fills
	/// slot 78, so hasHasFinishedStartingQuests becomes true even though the stored value is false.
	/// </summary>
	public HasFinishedStartingQuestsComponent hasFinishedStartingQuests { get { return (HasFinishedStartingQuestsComponent)GetComponent(78); } }
	public bool hasHasFinishedStartingQuests { get { return HasComponent(78); } }

	public void AddHasFinishedStartingQuests(bool newValue)
	{
		int index = 78;
		HasFinishedStartingQuestsComponent component = CreateComponent<HasFinishedStartingQuestsComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceHasFinishedStartingQuests(bool newValue)
	{
		int index = 78;
		HasFinishedStartingQuestsComponent component = CreateComponent<HasFinishedStartingQuestsComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveHasFinishedStartingQuests()
	{
		RemoveComponent(78);
	}

	/// <summary>
	/// Slot 98 stores a bool; it is a component in its own right and not one of the marker flags,
	/// so its presence and its value must be read separately.
	/// </summary>
	public HasFreeReviveComponent hasFreeRevive { get { return (HasFreeReviveComponent)GetComponent(98); } }
	public bool hasHasFreeRevive { get { return HasComponent(98); } }

	public void AddHasFreeRevive(bool newValue)
	{
		int index = 98;
		HasFreeReviveComponent component = CreateComponent<HasFreeReviveComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceHasFreeRevive(bool newValue)
	{
		int index = 98;
		HasFreeReviveComponent component = CreateComponent<HasFreeReviveComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveHasFreeRevive()
	{
		RemoveComponent(98);
	}

	/// <summary>
	/// Slot 22 holds a bool value. ReplaceHasMagnet(false) keeps the slot occupied with false; only
	/// RemoveHasMagnet empties it.
	/// </summary>
	public HasMagnetComponent hasMagnet { get { return (HasMagnetComponent)GetComponent(22); } }
	public bool hasHasMagnet { get { return HasComponent(22); } }

	public void AddHasMagnet(bool newValue)
	{
		int index = 22;
		HasMagnetComponent component = CreateComponent<HasMagnetComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceHasMagnet(bool newValue)
	{
		int index = 22;
		HasMagnetComponent component = CreateComponent<HasMagnetComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveHasMagnet()
	{
		RemoveComponent(22);
	}

	/// <summary>
	/// A bool at slot 96. ReplaceHasRatedUs works whether or not the slot is filled, which avoids
	/// checking hasHasRatedUs before writing.
	/// </summary>
	public HasRatedUsComponent hasRatedUs { get { return (HasRatedUsComponent)GetComponent(96); } }
	public bool hasHasRatedUs { get { return HasComponent(96); } }

	public void AddHasRatedUs(bool newValue)
	{
		int index = 96;
		HasRatedUsComponent component = CreateComponent<HasRatedUsComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceHasRatedUs(bool newValue)
	{
		int index = 96;
		HasRatedUsComponent component = CreateComponent<HasRatedUsComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveHasRatedUs()
	{
		RemoveComponent(96);
	}

	/// <summary>
	/// Slot 43 keeps an expiration DateTime beside the active offer at slot 41. Removing the offer
	/// does not remove this time, and the reverse is also true.
	/// </summary>
	public InitialOfferExpirationTimeComponent initialOfferExpirationTime { get { return (InitialOfferExpirationTimeComponent)GetComponent(43); } }
	public bool hasInitialOfferExpirationTime { get { return HasComponent(43); } }

	public void AddInitialOfferExpirationTime(System.DateTime newValue)
	{
		int index = 43;
		InitialOfferExpirationTimeComponent component = CreateComponent<InitialOfferExpirationTimeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceInitialOfferExpirationTime(System.DateTime newValue)
	{
		int index = 43;
		InitialOfferExpirationTimeComponent component = CreateComponent<InitialOfferExpirationTimeComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveInitialOfferExpirationTime()
	{
		RemoveComponent(43);
	}

	/// <summary>
	/// An int count at slot 24 with no bounds check. Example: ReplaceInvincibilityCount(-1) stores
	/// -1.
	/// </summary>
	public InvincibilityCountComponent invincibilityCount { get { return (InvincibilityCountComponent)GetComponent(24); } }
	public bool hasInvincibilityCount { get { return HasComponent(24); } }

	public void AddInvincibilityCount(int newValue)
	{
		int index = 24;
		InvincibilityCountComponent component = CreateComponent<InvincibilityCountComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceInvincibilityCount(int newValue)
	{
		int index = 24;
		InvincibilityCountComponent component = CreateComponent<InvincibilityCountComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveInvincibilityCount()
	{
		RemoveComponent(24);
	}

	/// <summary>
	/// A bool result at slot 36. It is not computed from gameVersion (35) or newestVersion (38)
	/// here; callers supply it.
	/// </summary>
	public IsGameVersionSupportedComponent isGameVersionSupported { get { return (IsGameVersionSupportedComponent)GetComponent(36); } }
	public bool hasIsGameVersionSupported { get { return HasComponent(36); } }

	public void AddIsGameVersionSupported(bool newValue)
	{
		int index = 36;
		IsGameVersionSupportedComponent component = CreateComponent<IsGameVersionSupportedComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceIsGameVersionSupported(bool newValue)
	{
		int index = 36;
		IsGameVersionSupportedComponent component = CreateComponent<IsGameVersionSupportedComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveIsGameVersionSupported()
	{
		RemoveComponent(36);
	}

	/// <summary>
	/// Slot 37, another caller-supplied bool, next to the version string components. Replace raises
	/// an event even when the new bool equals the old one, because a new instance is always
	/// created.
	/// </summary>
	public IsNewestVersionComponent isNewestVersion { get { return (IsNewestVersionComponent)GetComponent(37); } }
	public bool hasIsNewestVersion { get { return HasComponent(37); } }

	public void AddIsNewestVersion(bool newValue)
	{
		int index = 37;
		IsNewestVersionComponent component = CreateComponent<IsNewestVersionComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceIsNewestVersion(bool newValue)
	{
		int index = 37;
		IsNewestVersionComponent component = CreateComponent<IsNewestVersionComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveIsNewestVersion()
	{
		RemoveComponent(37);
	}

	/// <summary>
	/// The date of the last quest claim, copied by value into slot 79. The listener at slot 80 is a
	/// separate component and is not invoked by these methods.
	/// </summary>
	public LastQuestClaimedDateComponent lastQuestClaimedDate { get { return (LastQuestClaimedDateComponent)GetComponent(79); } }
	public bool hasLastQuestClaimedDate { get { return HasComponent(79); } }

	public void AddLastQuestClaimedDate(System.DateTime newValue)
	{
		int index = 79;
		LastQuestClaimedDateComponent component = CreateComponent<LastQuestClaimedDateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceLastQuestClaimedDate(System.DateTime newValue)
	{
		int index = 79;
		LastQuestClaimedDateComponent component = CreateComponent<LastQuestClaimedDateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveLastQuestClaimedDate()
	{
		RemoveComponent(79);
	}

	/// <summary>
	/// Holds the ILastQuestClaimedDateListener. Slot 80 accepts only one, so adding a second
	/// through AddLastQuestClaimedDateListener throws.
	/// </summary>
	public LastQuestClaimedDateListenerComponent lastQuestClaimedDateListener { get { return (LastQuestClaimedDateListenerComponent)GetComponent(80); } }
	public bool hasLastQuestClaimedDateListener { get { return HasComponent(80); } }

	public void AddLastQuestClaimedDateListener(ILastQuestClaimedDateListener newListener)
	{
		int index = 80;
		LastQuestClaimedDateListenerComponent component = CreateComponent<LastQuestClaimedDateListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceLastQuestClaimedDateListener(ILastQuestClaimedDateListener newListener)
	{
		int index = 80;
		LastQuestClaimedDateListenerComponent component = CreateComponent<LastQuestClaimedDateListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveLastQuestClaimedDateListener()
	{
		RemoveComponent(80);
	}

	/// <summary>
	/// Slot 97 stores a DateTime. It is independent of the hasRatedUs bool at slot 96.
	/// </summary>
	public LastRateUsShownDateComponent lastRateUsShownDate { get { return (LastRateUsShownDateComponent)GetComponent(97); } }
	public bool hasLastRateUsShownDate { get { return HasComponent(97); } }

	public void AddLastRateUsShownDate(System.DateTime newValue)
	{
		int index = 97;
		LastRateUsShownDateComponent component = CreateComponent<LastRateUsShownDateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceLastRateUsShownDate(System.DateTime newValue)
	{
		int index = 97;
		LastRateUsShownDateComponent component = CreateComponent<LastRateUsShownDateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveLastRateUsShownDate()
	{
		RemoveComponent(97);
	}

	/// <summary>
	/// Stores a Quest reference at slot 81. The same Quest object can also sit in questAsset at
	/// slot 87, since nothing here separates or copies them.
	/// </summary>
	public LastRerolledQuestComponent lastRerolledQuest { get { return (LastRerolledQuestComponent)GetComponent(81); } }
	public bool hasLastRerolledQuest { get { return HasComponent(81); } }

	public void AddLastRerolledQuest(Quest newValue)
	{
		int index = 81;
		LastRerolledQuestComponent component = CreateComponent<LastRerolledQuestComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceLastRerolledQuest(Quest newValue)
	{
		int index = 81;
		LastRerolledQuestComponent component = CreateComponent<LastRerolledQuestComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveLastRerolledQuest()
	{
		RemoveComponent(81);
	}

	/// <summary>
	/// Slot 82 holds a DateTime value, copied on assignment, so the caller's variable and the
	/// component do not share state.
	/// </summary>
	public LastTimeQuestsVisibleDateComponent lastTimeQuestsVisibleDate { get { return (LastTimeQuestsVisibleDateComponent)GetComponent(82); } }
	public bool hasLastTimeQuestsVisibleDate { get { return HasComponent(82); } }

	public void AddLastTimeQuestsVisibleDate(System.DateTime newValue)
	{
		int index = 82;
		LastTimeQuestsVisibleDateComponent component = CreateComponent<LastTimeQuestsVisibleDateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceLastTimeQuestsVisibleDate(System.DateTime newValue)
	{
		int index = 82;
		LastTimeQuestsVisibleDateComponent component = CreateComponent<LastTimeQuestsVisibleDateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveLastTimeQuestsVisibleDate()
	{
		RemoveComponent(82);
	}

	/// <summary>
	/// One listener at slot 83. A Replace with the same listener object still creates a new
	/// component instance and raises a replaced event.
	/// </summary>
	public LastTimeQuestsVisibleDateListenerComponent lastTimeQuestsVisibleDateListener { get { return (LastTimeQuestsVisibleDateListenerComponent)GetComponent(83); } }
	public bool hasLastTimeQuestsVisibleDateListener { get { return HasComponent(83); } }

	public void AddLastTimeQuestsVisibleDateListener(ILastTimeQuestsVisibleDateListener newListener)
	{
		int index = 83;
		LastTimeQuestsVisibleDateListenerComponent component = CreateComponent<LastTimeQuestsVisibleDateListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceLastTimeQuestsVisibleDateListener(ILastTimeQuestsVisibleDateListener newListener)
	{
		int index = 83;
		LastTimeQuestsVisibleDateListenerComponent component = CreateComponent<LastTimeQuestsVisibleDateListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveLastTimeQuestsVisibleDateListener()
	{
		RemoveComponent(83);
	}

	/// <summary>
	/// An int at slot 25 with no range limit. Example:
	/// ReplaceLevelModifierCount(levelModifierCount.value + 1) is the way to increment, since Add
	/// throws once the slot is filled.
	/// </summary>
	public LevelModifierCountComponent levelModifierCount { get { return (LevelModifierCountComponent)GetComponent(25); } }
	public bool hasLevelModifierCount { get { return HasComponent(25); } }

	public void AddLevelModifierCount(int newValue)
	{
		int index = 25;
		LevelModifierCountComponent component = CreateComponent<LevelModifierCountComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceLevelModifierCount(int newValue)
	{
		int index = 25;
		LevelModifierCountComponent component = CreateComponent<LevelModifierCountComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveLevelModifierCount()
	{
		RemoveComponent(25);
	}

	/// <summary>
	/// Fields oldLevel and newLevel. Example: ReplaceMetaLevelChanged(4, 5) stores 4 and 5. The
	/// metaLevel component at slot 49 is not updated by this call.
	/// </summary>
	public MetaLevelChangedComponent metaLevelChanged { get { return (MetaLevelChangedComponent)GetComponent(48); } }
	public bool hasMetaLevelChanged { get { return HasComponent(48); } }

	public void AddMetaLevelChanged(int newOldLevel, int newNewLevel)
	{
		int index = 48;
		MetaLevelChangedComponent component = CreateComponent<MetaLevelChangedComponent>(index);
		component.oldLevel = newOldLevel;
		component.newLevel = newNewLevel;
		AddComponent(index, component);
	}

	public void ReplaceMetaLevelChanged(int newOldLevel, int newNewLevel)
	{
		int index = 48;
		MetaLevelChangedComponent component = CreateComponent<MetaLevelChangedComponent>(index);
		component.oldLevel = newOldLevel;
		component.newLevel = newNewLevel;
		ReplaceComponent(index, component);
	}

	public void RemoveMetaLevelChanged()
	{
		RemoveComponent(48);
	}

	/// <summary>
	/// Slot 49 stores a SecureInt. Replacing it does not write metaLevelChanged at slot 48 or check
	/// isPlayerReadyToLevelUp.
	/// </summary>
	public MetaLevelComponent metaLevel { get { return (MetaLevelComponent)GetComponent(49); } }
	public bool hasMetaLevel { get { return HasComponent(49); } }

	public void AddMetaLevel(SecureInt newValue)
	{
		int index = 49;
		MetaLevelComponent component = CreateComponent<MetaLevelComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceMetaLevel(SecureInt newValue)
	{
		int index = 49;
		MetaLevelComponent component = CreateComponent<MetaLevelComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveMetaLevel()
	{
		RemoveComponent(49);
	}

	/// <summary>
	/// The meta level listener at slot 50 is stored by reference and stays attached until removed
	/// or replaced.
	/// </summary>
	public MetaLevelListenerComponent metaLevelListener { get { return (MetaLevelListenerComponent)GetComponent(50); } }
	public bool hasMetaLevelListener { get { return HasComponent(50); } }

	public void AddMetaLevelListener(IMetaLevelListener newListener)
	{
		int index = 50;
		MetaLevelListenerComponent component = CreateComponent<MetaLevelListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceMetaLevelListener(IMetaLevelListener newListener)
	{
		int index = 50;
		MetaLevelListenerComponent component = CreateComponent<MetaLevelListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveMetaLevelListener()
	{
		RemoveComponent(50);
	}

	/// <summary>
	/// A version string at slot 38. It is compared with nothing here; whether it is empty or null
	/// is the caller's concern.
	/// </summary>
	public NewestVersionComponent newestVersion { get { return (NewestVersionComponent)GetComponent(38); } }
	public bool hasNewestVersion { get { return HasComponent(38); } }

	public void AddNewestVersion(string newValue)
	{
		int index = 38;
		NewestVersionComponent component = CreateComponent<NewestVersionComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceNewestVersion(string newValue)
	{
		int index = 38;
		NewestVersionComponent component = CreateComponent<NewestVersionComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveNewestVersion()
	{
		RemoveComponent(38);
	}

	/// <summary>
	/// Slot 39 holds a DateTime copied by value, next to the newest version string but stored and
	/// replaced independently of it.
	/// </summary>
	public NewestVersionForceDateComponent newestVersionForceDate { get { return (NewestVersionForceDateComponent)GetComponent(39); } }
	public bool hasNewestVersionForceDate { get { return HasComponent(39); } }

	public void AddNewestVersionForceDate(System.DateTime newValue)
	{
		int index = 39;
		NewestVersionForceDateComponent component = CreateComponent<NewestVersionForceDateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceNewestVersionForceDate(System.DateTime newValue)
	{
		int index = 39;
		NewestVersionForceDateComponent component = CreateComponent<NewestVersionForceDateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveNewestVersionForceDate()
	{
		RemoveComponent(39);
	}

	/// <summary>
	/// A Biome at slot 11, alongside unlockedBiome at slot 16. Setting one does not set the other.
	/// </summary>
	public NewUnlockedBiomeComponent newUnlockedBiome { get { return (NewUnlockedBiomeComponent)GetComponent(11); } }
	public bool hasNewUnlockedBiome { get { return HasComponent(11); } }

	public void AddNewUnlockedBiome(Biome newValue)
	{
		int index = 11;
		NewUnlockedBiomeComponent component = CreateComponent<NewUnlockedBiomeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceNewUnlockedBiome(Biome newValue)
	{
		int index = 11;
		NewUnlockedBiomeComponent component = CreateComponent<NewUnlockedBiomeComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveNewUnlockedBiome()
	{
		RemoveComponent(11);
	}

	/// <summary>
	/// One listener at slot 12. Removing it while absent throws, so guard with
	/// hasNewUnlockedBiomeListener.
	/// </summary>
	public NewUnlockedBiomeListenerComponent newUnlockedBiomeListener { get { return (NewUnlockedBiomeListenerComponent)GetComponent(12); } }
	public bool hasNewUnlockedBiomeListener { get { return HasComponent(12); } }

	public void AddNewUnlockedBiomeListener(INewUnlockedBiomeListener newListener)
	{
		int index = 12;
		NewUnlockedBiomeListenerComponent component = CreateComponent<NewUnlockedBiomeListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceNewUnlockedBiomeListener(INewUnlockedBiomeListener newListener)
	{
		int index = 12;
		NewUnlockedBiomeListenerComponent component = CreateComponent<NewUnlockedBiomeListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveNewUnlockedBiomeListener()
	{
		RemoveComponent(12);
	}

	/// <summary>
	/// Slot 54 holds an INewUnlockedSkinListener reference. It is separate from unlockedSkin at
	/// slot 56, which these methods do not read.
	/// </summary>
	public NewUnlockedSkinListenerComponent newUnlockedSkinListener { get { return (NewUnlockedSkinListenerComponent)GetComponent(54); } }
	public bool hasNewUnlockedSkinListener { get { return HasComponent(54); } }

	public void AddNewUnlockedSkinListener(INewUnlockedSkinListener newListener)
	{
		int index = 54;
		NewUnlockedSkinListenerComponent component = CreateComponent<NewUnlockedSkinListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceNewUnlockedSkinListener(INewUnlockedSkinListener newListener)
	{
		int index = 54;
		NewUnlockedSkinListenerComponent component = CreateComponent<NewUnlockedSkinListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveNewUnlockedSkinListener()
	{
		RemoveComponent(54);
	}

	/// <summary>
	/// Slot 85 keeps a DateTime. timeToNextQuest at slot 94 is a float and is not derived from this
	/// date in this class.
	/// </summary>
	public NextQuestAvailableDateComponent nextQuestAvailableDate { get { return (NextQuestAvailableDateComponent)GetComponent(85); } }
	public bool hasNextQuestAvailableDate { get { return HasComponent(85); } }

	public void AddNextQuestAvailableDate(System.DateTime newValue)
	{
		int index = 85;
		NextQuestAvailableDateComponent component = CreateComponent<NextQuestAvailableDateComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceNextQuestAvailableDate(System.DateTime newValue)
	{
		int index = 85;
		NextQuestAvailableDateComponent component = CreateComponent<NextQuestAvailableDateComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveNextQuestAvailableDate()
	{
		RemoveComponent(85);
	}

	/// <summary>
	/// The single field is named notificationsEnabled. Example: AddNotificationState(false)
	/// occupies slot 58 with false, so hasNotificationState is true while notifications read as
	/// disabled.
	/// </summary>
	public NotificationStateComponent notificationState { get { return (NotificationStateComponent)GetComponent(58); } }
	public bool hasNotificationState { get { return HasComponent(58); } }

	public void AddNotificationState(bool newNotificationsEnabled)
	{
		int index = 58;
		NotificationStateComponent component = CreateComponent<NotificationStateComponent>(index);
		component.notificationsEnabled = newNotificationsEnabled;
		AddComponent(index, component);
	}

	public void ReplaceNotificationState(bool newNotificationsEnabled)
	{
		int index = 58;
		NotificationStateComponent component = CreateComponent<NotificationStateComponent>(index);
		component.notificationsEnabled = newNotificationsEnabled;
		ReplaceComponent(index, component);
	}

	public void RemoveNotificationState()
	{
		RemoveComponent(58);
	}

	/// <summary>
	/// Listener at slot 59, stored by reference; replacing it leaves the notification state at slot
	/// 58 untouched.
	/// </summary>
	public NotificationStateListenerComponent notificationStateListener { get { return (NotificationStateListenerComponent)GetComponent(59); } }
	public bool hasNotificationStateListener { get { return HasComponent(59); } }

	public void AddNotificationStateListener(INotificationStateListener newListener)
	{
		int index = 59;
		NotificationStateListenerComponent component = CreateComponent<NotificationStateListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceNotificationStateListener(INotificationStateListener newListener)
	{
		int index = 59;
		NotificationStateListenerComponent component = CreateComponent<NotificationStateListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveNotificationStateListener()
	{
		RemoveComponent(59);
	}

	/// <summary>
	/// Vector2 is a struct, so the seed is copied into slot 13 and later edits to the caller's
	/// vector do not change it.
	/// </summary>
	public PerlinSeedComponent perlinSeed { get { return (PerlinSeedComponent)GetComponent(13); } }
	public bool hasPerlinSeed { get { return HasComponent(13); } }

	public void AddPerlinSeed(UnityEngine.Vector2 newValue)
	{
		int index = 13;
		PerlinSeedComponent component = CreateComponent<PerlinSeedComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplacePerlinSeed(UnityEngine.Vector2 newValue)
	{
		int index = 13;
		PerlinSeedComponent component = CreateComponent<PerlinSeedComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemovePerlinSeed()
	{
		RemoveComponent(13);
	}

	/// <summary>
	/// A PermanentItem reference at slot 52. Only one fits per entity, so several permanent items
	/// need several entities.
	/// </summary>
	public PermanentItemComponent permanentItem { get { return (PermanentItemComponent)GetComponent(52); } }
	public bool hasPermanentItem { get { return HasComponent(52); } }

	public void AddPermanentItem(PermanentItem newValue)
	{
		int index = 52;
		PermanentItemComponent component = CreateComponent<PermanentItemComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplacePermanentItem(PermanentItem newValue)
	{
		int index = 52;
		PermanentItemComponent component = CreateComponent<PermanentItemComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemovePermanentItem()
	{
		RemoveComponent(52);
	}

	/// <summary>
	/// Listener at slot 53 for permanent items; Add throws if one is already attached.
	/// </summary>
	public PermanentItemsListenerComponent permanentItemsListener { get { return (PermanentItemsListenerComponent)GetComponent(53); } }
	public bool hasPermanentItemsListener { get { return HasComponent(53); } }

	public void AddPermanentItemsListener(IPermanentItemsListener newListener)
	{
		int index = 53;
		PermanentItemsListenerComponent component = CreateComponent<PermanentItemsListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplacePermanentItemsListener(IPermanentItemsListener newListener)
	{
		int index = 53;
		PermanentItemsListenerComponent component = CreateComponent<PermanentItemsListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemovePermanentItemsListener()
	{
		RemoveComponent(53);
	}

	/// <summary>
	/// The field is named item. Slot 69 holds one PermanentShopItem per entity.
	/// </summary>
	public PermanentShopItemComponent permanentShopItem { get { return (PermanentShopItemComponent)GetComponent(69); } }
	public bool hasPermanentShopItem { get { return HasComponent(69); } }

	public void AddPermanentShopItem(PermanentShopItem newItem)
	{
		int index = 69;
		PermanentShopItemComponent component = CreateComponent<PermanentShopItemComponent>(index);
		component.item = newItem;
		AddComponent(index, component);
	}

	public void ReplacePermanentShopItem(PermanentShopItem newItem)
	{
		int index = 69;
		PermanentShopItemComponent component = CreateComponent<PermanentShopItemComponent>(index);
		component.item = newItem;
		ReplaceComponent(index, component);
	}

	public void RemovePermanentShopItem()
	{
		RemoveComponent(69);
	}

	/// <summary>
	/// Like slot 64, this component type has no Component suffix; the cast and CreateComponent both
	/// use PermanentShopItemsListener.
	/// </summary>
	public PermanentShopItemsListener permanentShopItemsListener { get { return (PermanentShopItemsListener)GetComponent(70); } }
	public bool hasPermanentShopItemsListener { get { return HasComponent(70); } }

	public void AddPermanentShopItemsListener(IPermanentShopItemsListener newListener)
	{
		int index = 70;
		PermanentShopItemsListener component = CreateComponent<PermanentShopItemsListener>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplacePermanentShopItemsListener(IPermanentShopItemsListener newListener)
	{
		int index = 70;
		PermanentShopItemsListener component = CreateComponent<PermanentShopItemsListener>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemovePermanentShopItemsListener()
	{
		RemoveComponent(70);
	}

	/// <summary>
	/// Slot 14 holds the previous Biome. Nothing here fills it from currentBiome; callers copy it
	/// over before replacing slot 8 if they need it.
	/// </summary>
	public PreviousBiomeComponent previousBiome { get { return (PreviousBiomeComponent)GetComponent(14); } }
	public bool hasPreviousBiome { get { return HasComponent(14); } }

	public void AddPreviousBiome(Biome newValue)
	{
		int index = 14;
		PreviousBiomeComponent component = CreateComponent<PreviousBiomeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplacePreviousBiome(Biome newValue)
	{
		int index = 14;
		PreviousBiomeComponent component = CreateComponent<PreviousBiomeComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemovePreviousBiome()
	{
		RemoveComponent(14);
	}

	/// <summary>
	/// A string at slot 40, stored as passed and not compared with gameVersion (35) or
	/// newestVersion (38) here.
	/// </summary>
	public PreviousVersionComponent previousVersion { get { return (PreviousVersionComponent)GetComponent(40); } }
	public bool hasPreviousVersion { get { return HasComponent(40); } }

	public void AddPreviousVersion(string newValue)
	{
		int index = 40;
		PreviousVersionComponent component = CreateComponent<PreviousVersionComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplacePreviousVersion(string newValue)
	{
		int index = 40;
		PreviousVersionComponent component = CreateComponent<PreviousVersionComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemovePreviousVersion()
	{
		RemoveComponent(40);
	}

	/// <summary>
	/// An int at slot 86, separate from questGoal at slot 89. Progress above the goal, or below
	/// zero, is not prevented here.
	/// </summary>
	public ProgressComponent progress { get { return (ProgressComponent)GetComponent(86); } }
	public bool hasProgress { get { return HasComponent(86); } }

	public void AddProgress(int newValue)
	{
		int index = 86;
		ProgressComponent component = CreateComponent<ProgressComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceProgress(int newValue)
	{
		int index = 86;
		ProgressComponent component = CreateComponent<ProgressComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveProgress()
	{
		RemoveComponent(86);
	}

	/// <summary>
	/// Slot 73 stores a QualityLevel, set together with nothing else; qualitySource at slot 74 is
	/// written only by its own methods.
	/// </summary>
	public QualityLevelComponent qualityLevel { get { return (QualityLevelComponent)GetComponent(73); } }
	public bool hasQualityLevel { get { return HasComponent(73); } }

	public void AddQualityLevel(QualityLevel newValue)
	{
		int index = 73;
		QualityLevelComponent component = CreateComponent<QualityLevelComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceQualityLevel(QualityLevel newValue)
	{
		int index = 73;
		QualityLevelComponent component = CreateComponent<QualityLevelComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveQualityLevel()
	{
		RemoveComponent(73);
	}

	/// <summary>
	/// Slot 74 holds a QualitySource, independent of the level at 73, so an entity can hold either
	/// one without the other.
	/// </summary>
	public QualitySourceComponent qualitySource { get { return (QualitySourceComponent)GetComponent(74); } }
	public bool hasQualitySource { get { return HasComponent(74); } }

	public void AddQualitySource(QualitySource newValue)
	{
		int index = 74;
		QualitySourceComponent component = CreateComponent<QualitySourceComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceQualitySource(QualitySource newValue)
	{
		int index = 74;
		QualitySourceComponent component = CreateComponent<QualitySourceComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveQualitySource()
	{
		RemoveComponent(74);
	}

	/// <summary>
	/// The Quest is stored in a field named asset. It is a reference, so changes made to that Quest
	/// object elsewhere are visible through questAsset.asset without an event.
	/// </summary>
	public QuestAssetComponent questAsset { get { return (QuestAssetComponent)GetComponent(87); } }
	public bool hasQuestAsset { get { return HasComponent(87); } }

	public void AddQuestAsset(Quest newAsset)
	{
		int index = 87;
		QuestAssetComponent component = CreateComponent<QuestAssetComponent>(index);
		component.asset = newAsset;
		AddComponent(index, component);
	}

	public void ReplaceQuestAsset(Quest newAsset)
	{
		int index = 87;
		QuestAssetComponent component = CreateComponent<QuestAssetComponent>(index);
		component.asset = newAsset;
		ReplaceComponent(index, component);
	}

	public void RemoveQuestAsset()
	{
		RemoveComponent(87);
	}

	/// <summary>
	/// QuestComponent carries only the bool forced. Example: AddQuest(true) fills slot 88 with
	/// forced true; isNewQuestForced at slot 84 is not changed.
	/// </summary>
	public QuestComponent quest { get { return (QuestComponent)GetComponent(88); } }
	public bool hasQuest { get { return HasComponent(88); } }

	public void AddQuest(bool newForced)
	{
		int index = 88;
		QuestComponent component = CreateComponent<QuestComponent>(index);
		component.forced = newForced;
		AddComponent(index, component);
	}

	public void ReplaceQuest(bool newForced)
	{
		int index = 88;
		QuestComponent component = CreateComponent<QuestComponent>(index);
		component.forced = newForced;
		ReplaceComponent(index, component);
	}

	public void RemoveQuest()
	{
		RemoveComponent(88);
	}

	/// <summary>
	/// An int goal at slot 89; zero and negative goals are stored without complaint.
	/// </summary>
	public QuestGoalComponent questGoal { get { return (QuestGoalComponent)GetComponent(89); } }
	public bool hasQuestGoal { get { return HasComponent(89); } }

	public void AddQuestGoal(int newValue)
	{
		int index = 89;
		QuestGoalComponent component = CreateComponent<QuestGoalComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceQuestGoal(int newValue)
	{
		int index = 89;
		QuestGoalComponent component = CreateComponent<QuestGoalComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveQuestGoal()
	{
		RemoveComponent(89);
	}

	/// <summary>
	/// Listener at slot 90, one per entity, kept reachable while attached.
	/// </summary>
	public QuestListenerComponent questListener { get { return (QuestListenerComponent)GetComponent(90); } }
	public bool hasQuestListener { get { return HasComponent(90); } }

	public void AddQuestListener(IQuestListener newListener)
	{
		int index = 90;
		QuestListenerComponent component = CreateComponent<QuestListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceQuestListener(IQuestListener newListener)
	{
		int index = 90;
		QuestListenerComponent component = CreateComponent<QuestListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveQuestListener()
	{
		RemoveComponent(90);
	}

	/// <summary>
	/// The array reference is stored as is, so writing to an element of the caller's array later
	/// changes questParameters.parameters too. A null or empty array is accepted.
	/// </summary>
	public QuestParametersComponent questParameters { get { return (QuestParametersComponent)GetComponent(91); } }
	public bool hasQuestParameters { get { return HasComponent(91); } }

	public void AddQuestParameters(string[] newParameters)
	{
		int index = 91;
		QuestParametersComponent component = CreateComponent<QuestParametersComponent>(index);
		component.parameters = newParameters;
		AddComponent(index, component);
	}

	public void ReplaceQuestParameters(string[] newParameters)
	{
		int index = 91;
		QuestParametersComponent component = CreateComponent<QuestParametersComponent>(index);
		component.parameters = newParameters;
		ReplaceComponent(index, component);
	}

	public void RemoveQuestParameters()
	{
		RemoveComponent(91);
	}

	/// <summary>
	/// An int tier at slot 92 with no bounds; Replace is the way to change it once set.
	/// </summary>
	public QuestTierComponent questTier { get { return (QuestTierComponent)GetComponent(92); } }
	public bool hasQuestTier { get { return HasComponent(92); } }

	public void AddQuestTier(int newValue)
	{
		int index = 92;
		QuestTierComponent component = CreateComponent<QuestTierComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceQuestTier(int newValue)
	{
		int index = 92;
		QuestTierComponent component = CreateComponent<QuestTierComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveQuestTier()
	{
		RemoveComponent(92);
	}

	/// <summary>
	/// The float field is named timeLeft. Example: ReplaceReviveCountdown(reviveCountdown.timeLeft
	/// - 0.5f) lowers it by 0.5; nothing here stops it from going below zero.
	/// </summary>
	public ReviveCountdownComponent reviveCountdown { get { return (ReviveCountdownComponent)GetComponent(99); } }
	public bool hasReviveCountdown { get { return HasComponent(99); } }

	public void AddReviveCountdown(float newTimeLeft)
	{
		int index = 99;
		ReviveCountdownComponent component = CreateComponent<ReviveCountdownComponent>(index);
		component.timeLeft = newTimeLeft;
		AddComponent(index, component);
	}

	public void ReplaceReviveCountdown(float newTimeLeft)
	{
		int index = 99;
		ReviveCountdownComponent component = CreateComponent<ReviveCountdownComponent>(index);
		component.timeLeft = newTimeLeft;
		ReplaceComponent(index, component);
	}

	public void RemoveReviveCountdown()
	{
		RemoveComponent(99);
	}

	/// <summary>
	/// An int price at slot 103. It is not checked against currency at slot 47 by any method here.
	/// </summary>
	public RevivePriceComponent revivePrice { get { return (RevivePriceComponent)GetComponent(103); } }
	public bool hasRevivePrice { get { return HasComponent(103); } }

	public void AddRevivePrice(int newValue)
	{
		int index = 103;
		RevivePriceComponent component = CreateComponent<RevivePriceComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceRevivePrice(int newValue)
	{
		int index = 103;
		RevivePriceComponent component = CreateComponent<RevivePriceComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveRevivePrice()
	{
		RemoveComponent(103);
	}

	/// <summary>
	/// Slots 104, 105 and 106 are three separate counters. Incrementing the ad or currency count
	/// does not touch the total at 104, so callers update each one they need.
	/// </summary>
	public RevivesCountComponent revivesCount { get { return (RevivesCountComponent)GetComponent(104); } }
	public bool hasRevivesCount { get { return HasComponent(104); } }

	public void AddRevivesCount(int newValue)
	{
		int index = 104;
		RevivesCountComponent component = CreateComponent<RevivesCountComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceRevivesCount(int newValue)
	{
		int index = 104;
		RevivesCountComponent component = CreateComponent<RevivesCountComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveRevivesCount()
	{
		RemoveComponent(104);
	}

	/// <summary>
	/// Count stored at slot 105. Example: after ReplaceRevivesForAdCount(2), revivesCount at slot
	/// 104 still holds whatever was there before.
	/// </summary>
	public RevivesForAdCountComponent revivesForAdCount { get { return (RevivesForAdCountComponent)GetComponent(105); } }
	public bool hasRevivesForAdCount { get { return HasComponent(105); } }

	public void AddRevivesForAdCount(int newValue)
	{
		int index = 105;
		RevivesForAdCountComponent component = CreateComponent<RevivesForAdCountComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceRevivesForAdCount(int newValue)
	{
		int index = 105;
		RevivesForAdCountComponent component = CreateComponent<RevivesForAdCountComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveRevivesForAdCount()
	{
		RemoveComponent(105);
	}

	/// <summary>
	/// Count stored at slot 106. Like the other counters it accepts any int, negatives included.
	/// </summary>
	public RevivesForCurrencyCountComponent revivesForCurrencyCount { get { return (RevivesForCurrencyCountComponent)GetComponent(106); } }
	public bool hasRevivesForCurrencyCount { get { return HasComponent(106); } }

	public void AddRevivesForCurrencyCount(int newValue)
	{
		int index = 106;
		RevivesForCurrencyCountComponent component = CreateComponent<RevivesForCurrencyCountComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceRevivesForCurrencyCount(int newValue)
	{
		int index = 106;
		RevivesForCurrencyCountComponent component = CreateComponent<RevivesForCurrencyCountComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveRevivesForCurrencyCount()
	{
		RemoveComponent(106);
	}

	/// <summary>
	/// The single field is named current. Unlike gameState at slot 33, no previous state is kept.
	/// </summary>
	public ReviveStateComponent reviveState { get { return (ReviveStateComponent)GetComponent(107); } }
	public bool hasReviveState { get { return HasComponent(107); } }

	public void AddReviveState(ReviveState newCurrent)
	{
		int index = 107;
		ReviveStateComponent component = CreateComponent<ReviveStateComponent>(index);
		component.current = newCurrent;
		AddComponent(index, component);
	}

	public void ReplaceReviveState(ReviveState newCurrent)
	{
		int index = 107;
		ReviveStateComponent component = CreateComponent<ReviveStateComponent>(index);
		component.current = newCurrent;
		ReplaceComponent(index, component);
	}

	public void RemoveReviveState()
	{
		RemoveComponent(107);
	}

	/// <summary>
	/// Listener at slot 108 for revive state. Replacing the state at 107 does not call it from this
	/// class.
	/// </summary>
	public ReviveStateListenerComponent reviveStateListener { get { return (ReviveStateListenerComponent)GetComponent(108); } }
	public bool hasReviveStateListener { get { return HasComponent(108); } }

	public void AddReviveStateListener(IReviveStateListener newListener)
	{
		int index = 108;
		ReviveStateListenerComponent component = CreateComponent<ReviveStateListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceReviveStateListener(IReviveStateListener newListener)
	{
		int index = 108;
		ReviveStateListenerComponent component = CreateComponent<ReviveStateListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveReviveStateListener()
	{
		RemoveComponent(108);
	}

	/// <summary>
	/// Listener at slot 3, separate from adReady at slot 1; attaching it does not set an ad type.
	/// </summary>
	public RewardedAdReadyListenerComponent rewardedAdReadyListener { get { return (RewardedAdReadyListenerComponent)GetComponent(3); } }
	public bool hasRewardedAdReadyListener { get { return HasComponent(3); } }

	public void AddRewardedAdReadyListener(IRewardedAdReadyListener newListener)
	{
		int index = 3;
		RewardedAdReadyListenerComponent component = CreateComponent<RewardedAdReadyListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceRewardedAdReadyListener(IRewardedAdReadyListener newListener)
	{
		int index = 3;
		RewardedAdReadyListenerComponent component = CreateComponent<RewardedAdReadyListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveRewardedAdReadyListener()
	{
		RemoveComponent(3);
	}

	/// <summary>
	/// The field is named number. Slot 119 holds one round number; roundsFinished at slot 115 is a
	/// separate int and is not advanced here.
	/// </summary>
	public RoundComponent round { get { return (RoundComponent)GetComponent(119); } }
	public bool hasRound { get { return HasComponent(119); } }

	public void AddRound(int newNumber)
	{
		int index = 119;
		RoundComponent component = CreateComponent<RoundComponent>(index);
		component.number = newNumber;
		AddComponent(index, component);
	}

	public void ReplaceRound(int newNumber)
	{
		int index = 119;
		RoundComponent component = CreateComponent<RoundComponent>(index);
		component.number = newNumber;
		ReplaceComponent(index, component);
	}

	public void RemoveRound()
	{
		RemoveComponent(119);
	}

	/// <summary>
	/// A Biome at slot 15, independent of currentBiome at 8, so starting a run does not set the
	/// current biome through this method.
	/// </summary>
	public StartingBiomeComponent startingBiome { get { return (StartingBiomeComponent)GetComponent(15); } }
	public bool hasStartingBiome { get { return HasComponent(15); } }

	public void AddStartingBiome(Biome newValue)
	{
		int index = 15;
		StartingBiomeComponent component = CreateComponent<StartingBiomeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceStartingBiome(Biome newValue)
	{
		int index = 15;
		StartingBiomeComponent component = CreateComponent<StartingBiomeComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveStartingBiome()
	{
		RemoveComponent(15);
	}

	/// <summary>
	/// An int at slot 93, apart from the hasFinishedStartingQuests bool at 78; reaching any count
	/// does not set that bool here.
	/// </summary>
	public StartingQuestsProgressComponent startingQuestsProgress { get { return (StartingQuestsProgressComponent)GetComponent(93); } }
	public bool hasStartingQuestsProgress { get { return HasComponent(93); } }

	public void AddStartingQuestsProgress(int newValue)
	{
		int index = 93;
		StartingQuestsProgressComponent component = CreateComponent<StartingQuestsProgressComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceStartingQuestsProgress(int newValue)
	{
		int index = 93;
		StartingQuestsProgressComponent component = CreateComponent<StartingQuestsProgressComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveStartingQuestsProgress()
	{
		RemoveComponent(93);
	}

	/// <summary>
	/// A float at slot 94 with no validation. Example: ReplaceTimeToNextQuest(-3f) stores -3.
	/// </summary>
	public TimeToNextQuestComponent timeToNextQuest { get { return (TimeToNextQuestComponent)GetComponent(94); } }
	public bool hasTimeToNextQuest { get { return HasComponent(94); } }

	public void AddTimeToNextQuest(float newValue)
	{
		int index = 94;
		TimeToNextQuestComponent component = CreateComponent<TimeToNextQuestComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceTimeToNextQuest(float newValue)
	{
		int index = 94;
		TimeToNextQuestComponent component = CreateComponent<TimeToNextQuestComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveTimeToNextQuest()
	{
		RemoveComponent(94);
	}

	/// <summary>
	/// Listener at slot 95. It is stored by reference and is not notified by ReplaceTimeToNextQuest
	/// in this class.
	/// </summary>
	public TimeToNextQuestListenerComponent timeToNextQuestListener { get { return (TimeToNextQuestListenerComponent)GetComponent(95); } }
	public bool hasTimeToNextQuestListener { get { return HasComponent(95); } }

	public void AddTimeToNextQuestListener(ITimeToNextQuestListener newListener)
	{
		int index = 95;
		TimeToNextQuestListenerComponent component = CreateComponent<TimeToNextQuestListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceTimeToNextQuestListener(ITimeToNextQuestListener newListener)
	{
		int index = 95;
		TimeToNextQuestListenerComponent component = CreateComponent<TimeToNextQuestListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveTimeToNextQuestListener()
	{
		RemoveComponent(95);
	}

	/// <summary>
	/// A float at slot 71. It is not linked to coinsAdAvailableDate at 61 or to the
	/// isCoinsAdAvailable marker at 60 by these methods.
	/// </summary>
	public TimeLeftToCoinsAdComponent timeLeftToCoinsAd { get { return (TimeLeftToCoinsAdComponent)GetComponent(71); } }
	public bool hasTimeLeftToCoinsAd { get { return HasComponent(71); } }

	public void AddTimeLeftToCoinsAd(float newValue)
	{
		int index = 71;
		TimeLeftToCoinsAdComponent component = CreateComponent<TimeLeftToCoinsAdComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceTimeLeftToCoinsAd(float newValue)
	{
		int index = 71;
		TimeLeftToCoinsAdComponent component = CreateComponent<TimeLeftToCoinsAdComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveTimeLeftToCoinsAd()
	{
		RemoveComponent(71);
	}

	/// <summary>
	/// A float at slot 72, set only through these methods and not computed from
	/// freeCoinsAvailableDate at slot 66.
	/// </summary>
	public TimeLeftToFreeCoinsComponent timeLeftToFreeCoins { get { return (TimeLeftToFreeCoinsComponent)GetComponent(72); } }
	public bool hasTimeLeftToFreeCoins { get { return HasComponent(72); } }

	public void AddTimeLeftToFreeCoins(float newValue)
	{
		int index = 72;
		TimeLeftToFreeCoinsComponent component = CreateComponent<TimeLeftToFreeCoinsComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceTimeLeftToFreeCoins(float newValue)
	{
		int index = 72;
		TimeLeftToFreeCoinsComponent component = CreateComponent<TimeLeftToFreeCoinsComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveTimeLeftToFreeCoins()
	{
		RemoveComponent(72);
	}

	/// <summary>
	/// Slot 16 stores one Biome. Holding several unlocked biomes would need several entities or
	/// another structure, since the slot fits only one component.
	/// </summary>
	public UnlockedBiomeComponent unlockedBiome { get { return (UnlockedBiomeComponent)GetComponent(16); } }
	public bool hasUnlockedBiome { get { return HasComponent(16); } }

	public void AddUnlockedBiome(Biome newValue)
	{
		int index = 16;
		UnlockedBiomeComponent component = CreateComponent<UnlockedBiomeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceUnlockedBiome(Biome newValue)
	{
		int index = 16;
		UnlockedBiomeComponent component = CreateComponent<UnlockedBiomeComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveUnlockedBiome()
	{
		RemoveComponent(16);
	}

	/// <summary>
	/// Listener at slot 17 for unlocked biomes; adding one when the slot is filled throws.
	/// </summary>
	public UnlockedBiomeListenerComponent unlockedBiomeListener { get { return (UnlockedBiomeListenerComponent)GetComponent(17); } }
	public bool hasUnlockedBiomeListener { get { return HasComponent(17); } }

	public void AddUnlockedBiomeListener(IUnlockedBiomeListener newListener)
	{
		int index = 17;
		UnlockedBiomeListenerComponent component = CreateComponent<UnlockedBiomeListenerComponent>(index);
		component.listener = newListener;
		AddComponent(index, component);
	}

	public void ReplaceUnlockedBiomeListener(IUnlockedBiomeListener newListener)
	{
		int index = 17;
		UnlockedBiomeListenerComponent component = CreateComponent<UnlockedBiomeListenerComponent>(index);
		component.listener = newListener;
		ReplaceComponent(index, component);
	}

	public void RemoveUnlockedBiomeListener()
	{
		RemoveComponent(17);
	}

	/// <summary>
	/// The HashSet reference is stored, so adding ints to the caller's set later changes
	/// unlockedSkinCache.value immediately without a replaced event. Duplicates are merged by the
	/// set itself.
	/// </summary>
	public UnlockedSkinCacheComponent unlockedSkinCache { get { return (UnlockedSkinCacheComponent)GetComponent(55); } }
	public bool hasUnlockedSkinCache { get { return HasComponent(55); } }

	public void AddUnlockedSkinCache(HashSet<int> newValue)
	{
		int index = 55;
		UnlockedSkinCacheComponent component = CreateComponent<UnlockedSkinCacheComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceUnlockedSkinCache(HashSet<int> newValue)
	{
		int index = 55;
		UnlockedSkinCacheComponent component = CreateComponent<UnlockedSkinCacheComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveUnlockedSkinCache()
	{
		RemoveComponent(55);
	}

	/// <summary>
	/// The field is named skin. Slot 56 holds one PlayerSkin, and setting it does not add anything
	/// to the cache at slot 55.
	/// </summary>
	public UnlockedSkinComponent unlockedSkin { get { return (UnlockedSkinComponent)GetComponent(56); } }
	public bool hasUnlockedSkin { get { return HasComponent(56); } }

	public void AddUnlockedSkin(PlayerSkin newSkin)
	{
		int index = 56;
		UnlockedSkinComponent component = CreateComponent<UnlockedSkinComponent>(index);
		component.skin = newSkin;
		AddComponent(index, component);
	}

	public void ReplaceUnlockedSkin(PlayerSkin newSkin)
	{
		int index = 56;
		UnlockedSkinComponent component = CreateComponent<UnlockedSkinComponent>(index);
		component.skin = newSkin;
		ReplaceComponent(index, component);
	}

	public void RemoveUnlockedSkin()
	{
		RemoveComponent(56);
	}

	/// <summary>
	/// A bool at slot 109; like the other bool components, an empty slot, false and true are three
	/// observable states.
	/// </summary>
	public UsedAdReviveComponent usedAdRevive { get { return (UsedAdReviveComponent)GetComponent(109); } }
	public bool hasUsedAdRevive { get { return HasComponent(109); } }

	public void AddUsedAdRevive(bool newValue)
	{
		int index = 109;
		UsedAdReviveComponent component = CreateComponent<UsedAdReviveComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceUsedAdRevive(bool newValue)
	{
		int index = 109;
		UsedAdReviveComponent component = CreateComponent<UsedAdReviveComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveUsedAdRevive()
	{
		RemoveComponent(109);
	}

	/// <summary>
	/// A bool at slot 110, written independently of hasFreeRevive at 98 and the free revive request
	/// marker at 102.
	/// </summary>
	public UsedFreeReviveComponent usedFreeRevive { get { return (UsedFreeReviveComponent)GetComponent(110); } }
	public bool hasUsedFreeRevive { get { return HasComponent(110); } }

	public void AddUsedFreeRevive(bool newValue)
	{
		int index = 110;
		UsedFreeReviveComponent component = CreateComponent<UsedFreeReviveComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceUsedFreeRevive(bool newValue)
	{
		int index = 110;
		UsedFreeReviveComponent component = CreateComponent<UsedFreeReviveComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveUsedFreeRevive()
	{
		RemoveComponent(110);
	}

	/// <summary>
	/// Unlike the bool components at 109 and 110, this one stores a float, so callers pass a
	/// numeric value such as 0.5f instead of true or false.
	/// </summary>
	public UsedGoldReviveComponent usedGoldRevive { get { return (UsedGoldReviveComponent)GetComponent(111); } }
	public bool hasUsedGoldRevive { get { return HasComponent(111); } }

	public void AddUsedGoldRevive(float newValue)
	{
		int index = 111;
		UsedGoldReviveComponent component = CreateComponent<UsedGoldReviveComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceUsedGoldRevive(float newValue)
	{
		int index = 111;
		UsedGoldReviveComponent component = CreateComponent<UsedGoldReviveComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveUsedGoldRevive()
	{
		RemoveComponent(111);
	}

	/// <summary>
	/// A string at slot 118, stored as passed, with no null or empty check.
	/// </summary>
	public UserIdComponent userId { get { return (UserIdComponent)GetComponent(118); } }
	public bool hasUserId { get { return HasComponent(118); } }

	public void AddUserId(string newValue)
	{
		int index = 118;
		UserIdComponent component = CreateComponent<UserIdComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceUserId(string newValue)
	{
		int index = 118;
		UserIdComponent component = CreateComponent<UserIdComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveUserId()
	{
		RemoveComponent(118);
	}

	/// <summary>
	/// Both the dictionary and each List inside it are stored by reference. Editing an inner list
	/// later changes what zoneIntervalSpawnCondition.values holds, and no component event is
	/// raised.
	/// </summary>
	public ZoneIntervalSpawnConditionComponent zoneIntervalSpawnCondition { get { return (ZoneIntervalSpawnConditionComponent)GetComponent(18); } }
	public bool hasZoneIntervalSpawnCondition { get { return HasComponent(18); } }

	public void AddZoneIntervalSpawnCondition(Dictionary<UnityEngine.ScriptableObject, List<UnityEngine.Vector3>> newValues)
	{
		int index = 18;
		ZoneIntervalSpawnConditionComponent component = CreateComponent<ZoneIntervalSpawnConditionComponent>(index);
		component.values = newValues;
		AddComponent(index, component);
	}

	public void ReplaceZoneIntervalSpawnCondition(Dictionary<UnityEngine.ScriptableObject, List<UnityEngine.Vector3>> newValues)
	{
		int index = 18;
		ZoneIntervalSpawnConditionComponent component = CreateComponent<ZoneIntervalSpawnConditionComponent>(index);
		component.values = newValues;
		ReplaceComponent(index, component);
	}

	public void RemoveZoneIntervalSpawnCondition()
	{
		RemoveComponent(18);
	}

	/// <summary>
	/// An int at slot 115, separate from round.number at 119; neither is updated when the other
	/// changes.
	/// </summary>
	public RoundsFinishedComponent roundsFinished { get { return (RoundsFinishedComponent)GetComponent(115); } }
	public bool hasRoundsFinished { get { return HasComponent(115); } }

	public void AddRoundsFinished(int newValue)
	{
		int index = 115;
		RoundsFinishedComponent component = CreateComponent<RoundsFinishedComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceRoundsFinished(int newValue)
	{
		int index = 115;
		RoundsFinishedComponent component = CreateComponent<RoundsFinishedComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveRoundsFinished()
	{
		RemoveComponent(115);
	}

	/// <summary>
	/// A float at slot 116 with no range check. Replace on every update cycles component instances
	/// through the pool rather than allocating new ones.
	/// </summary>
	public TimeComponent time { get { return (TimeComponent)GetComponent(116); } }
	public bool hasTime { get { return HasComponent(116); } }

	public void AddTime(float newValue)
	{
		int index = 116;
		TimeComponent component = CreateComponent<TimeComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceTime(float newValue)
	{
		int index = 116;
		TimeComponent component = CreateComponent<TimeComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveTime()
	{
		RemoveComponent(116);
	}

	/// <summary>
	/// An int at slot 112. It is not added to currency at slot 47 by anything in this class.
	/// </summary>
	public CurrencyCollectedComponent currencyCollected { get { return (CurrencyCollectedComponent)GetComponent(112); } }
	public bool hasCurrencyCollected { get { return HasComponent(112); } }

	public void AddCurrencyCollected(int newValue)
	{
		int index = 112;
		CurrencyCollectedComponent component = CreateComponent<CurrencyCollectedComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceCurrencyCollected(int newValue)
	{
		int index = 112;
		CurrencyCollectedComponent component = CreateComponent<CurrencyCollectedComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveCurrencyCollected()
	{
		RemoveComponent(112);
	}

	/// <summary>
	/// A float at slot 113, independent of the startDistance field of currentBiome at slot 8.
	/// </summary>
	public DistanceComponent distance { get { return (DistanceComponent)GetComponent(113); } }
	public bool hasDistance { get { return HasComponent(113); } }

	public void AddDistance(float newValue)
	{
		int index = 113;
		DistanceComponent component = CreateComponent<DistanceComponent>(index);
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceDistance(float newValue)
	{
		int index = 113;
		DistanceComponent component = CreateComponent<DistanceComponent>(index);
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveDistance()
	{
		RemoveComponent(113);
	}

	/// <summary>
	/// Holds two ints, value and bonusValue, kept as separate fields; nothing here sums them.
	/// </summary>
	public ExpGainedComponent expGained { get { return (ExpGainedComponent)GetComponent(114); } }
	public bool hasExpGained { get { return HasComponent(114); } }

	/// <summary>
	/// Example: AddExpGained(40, 10) stores value 40 and bonusValue 10 as given, does not change
	/// experience at slot 27, and throws if slot 114 is already filled.
	/// </summary>
	public void AddExpGained(int newValue, int newBonusValue)
	{
		int index = 114;
		ExpGainedComponent component = CreateComponent<ExpGainedComponent>(index);
		component.value = newValue;
		component.bonusValue = newBonusValue;
		AddComponent(index, component);
	}

	public void ReplaceExpGained(int newValue, int newBonusValue)
	{
		int index = 114;
		ExpGainedComponent component = CreateComponent<ExpGainedComponent>(index);
		component.value = newValue;
		component.bonusValue = newBonusValue;
		ReplaceComponent(index, component);
	}

	public void RemoveExpGained()
	{
		RemoveComponent(114);
	}
}
