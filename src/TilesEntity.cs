/// <summary>
/// Stores a board tile's data as numbered slots on an Entitas entity, and gives each slot typed
/// accessors: a getter that casts what `GetComponent` returns, a `has` check, and Add, Replace and
/// Remove methods that route through the base class's pooled component storage. Each data component
/// fills a component from `CreateComponent` with its arguments and hands it to `AddComponent` or
/// `ReplaceComponent` under a fixed integer index. Boolean flags such as `isAccesible`, `isTile` or
/// `flagDestroy` are set by adding or removing a component at their index. For those flags the code
/// takes a pooled component if one exists and otherwise falls back to one static instance shared
/// across all `TilesEntity` objects. All accessors for one component must use the same index, since
/// the index alone selects the slot.
/// </summary>
public sealed class TilesEntity : Entitas.Entity, IActorEntity, IChildrenEntity, ICyclesTimerEntity, IDamageTypeEntity, IDestroyEntity, IParentEntity, IPositionEntity, IPrefabEntity, IRotationEntity, ITileCoordsEntity, ITimerEntity, ITrapEntity, ITrapIdEntity {

    /// <summary>
    /// Fallback for `isAccesible` when index 4's pool is empty; being static, this one object is
    /// shared by every entity that sets the flag.
    /// </summary>
    static readonly Zalvevex.Board.AccesibleComponent accesibleComponent = new Zalvevex.Board.AccesibleComponent();

    public bool isAccesible {
        // The flag's whole state is whether slot 4 is occupied; the component itself holds no
        // value read here.
        get { return HasComponent(4); }
        set {
            // Entitas rejects adding a component the entity already has and removing one it lacks,
            // so this equality check makes setting true twice, or false twice, a harmless no-op.
            if (value != isAccesible) {
                var index = 4;
                if (value) {
                    // The pool is a stack of components returned to index 4 after earlier
                    // removals; with two pooled objects, setting true pops one and leaves one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : accesibleComponent;

                    // Passing the shared static instance when the pool is empty means several
                    // entities may hold the same object at index 4 at once.
                    AddComponent(index, component);
                } else {
                    // Entitas pushes the removed component back onto index 4's pool, so a later
                    // `true` will usually reuse it instead of the static one.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The cast assumes slot 3 holds an `ActorComponent`; Entitas throws when the slot is empty, so
    /// check `hasActor` before reading.
    /// </summary>
    public Zalvevex.ActorComponent actor { get { return (Zalvevex.ActorComponent)GetComponent(3); } }
    public bool hasActor { get { return HasComponent(3); } }

    /// <summary>
    /// `AddComponent` fails if slot 3 is already filled; call `ReplaceActor` when the entity may
    /// already have an actor.
    /// </summary>
    public void AddActor(Zalvevex.IActor newInstance) {
        var index = 3;
        // `CreateComponent` may return a recycled object from the pool with a previous entity's
        // `instance`, which is why the next line always overwrites it.
        var component = CreateComponent<Zalvevex.ActorComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component rather than editing the current one, so Entitas sees a new object
    /// at slot 3 and returns the old one to the pool; if slot 3 is empty, Entitas adds it instead.
    /// </summary>
    public void ReplaceActor(Zalvevex.IActor newInstance) {
        var index = 3;
        var component = CreateComponent<Zalvevex.ActorComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas if there is no actor; guard with `hasActor` when unsure.
    /// </summary>
    public void RemoveActor() {
        RemoveComponent(3);
    }

    public Zalvevex.Board.BiomeComponent biome { get { return (Zalvevex.Board.BiomeComponent)GetComponent(5); } }
    public bool hasBiome { get { return HasComponent(5); } }

    /// <summary>
    /// Same pattern as the actor methods, at slot 5; `newValue` is written over whatever a pooled
    /// component carried.
    /// </summary>
    public void AddBiome(Zalvevex.Board.Biome newValue) {
        var index = 5;
        var component = CreateComponent<Zalvevex.Board.BiomeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with a new component at slot 5 lets Entitas fire its replace notification and pool
    /// the old biome component.
    /// </summary>
    public void ReplaceBiome(Zalvevex.Board.Biome newValue) {
        var index = 5;
        var component = CreateComponent<Zalvevex.Board.BiomeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBiome() {
        RemoveComponent(5);
    }

    /// <summary>
    /// Slot 0 holds the children list; read it only after `hasChildren` returns true.
    /// </summary>
    public Zalvevex.Actor.ChildrenComponent children { get { return (Zalvevex.Actor.ChildrenComponent)GetComponent(0); } }
    public bool hasChildren { get { return HasComponent(0); } }

    /// <summary>
    /// The list is handed to the component as given; the method neither inspects nor checks it for
    /// null.
    /// </summary>
    public void AddChildren(System.Collections.Generic.List<Entitas.IEntity> newList) {
        var index = 0;
        var component = CreateComponent<Zalvevex.Actor.ChildrenComponent>(index);
        component.list = newList;
        AddComponent(index, component);
    }

    /// <summary>
    /// Puts a new component at slot 0 carrying `newList`; the previous component goes back to slot
    /// 0's pool.
    /// </summary>
    public void ReplaceChildren(System.Collections.Generic.List<Entitas.IEntity> newList) {
        var index = 0;
        var component = CreateComponent<Zalvevex.Actor.ChildrenComponent>(index);
        component.list = newList;
        ReplaceComponent(index, component);
    }

    public void RemoveChildren() {
        RemoveComponent(0);
    }

    public Zalvevex.Timer.CyclesTimerComponent cyclesTimer { get { return (Zalvevex.Timer.CyclesTimerComponent)GetComponent(24); } }
    public bool hasCyclesTimer { get { return HasComponent(24); } }

    /// <summary>
    /// Stores `newCyclesLeft` at slot 24 with no range check, so zero or negative counts are stored
    /// as given.
    /// </summary>
    public void AddCyclesTimer(int newCyclesLeft) {
        var index = 24;
        var component = CreateComponent<Zalvevex.Timer.CyclesTimerComponent>(index);
        component.cyclesLeft = newCyclesLeft;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this to change the count on an entity that already has one; calling `AddCyclesTimer`
    /// again would fail.
    /// </summary>
    public void ReplaceCyclesTimer(int newCyclesLeft) {
        var index = 24;
        var component = CreateComponent<Zalvevex.Timer.CyclesTimerComponent>(index);
        component.cyclesLeft = newCyclesLeft;
        ReplaceComponent(index, component);
    }

    public void RemoveCyclesTimer() {
        RemoveComponent(24);
    }

    public Zalvevex.Traps.CycleTrapTileComponent cycleTrapTile { get { return (Zalvevex.Traps.CycleTrapTileComponent)GetComponent(26); } }
    public bool hasCycleTrapTile { get { return HasComponent(26); } }

    /// <summary>
    /// Slot 26 holds a reference to a `CycleTrapTile`; the method does not check it for null.
    /// </summary>
    public void AddCycleTrapTile(Zalvevex.Traps.CycleTrapTile newInstance) {
        var index = 26;
        var component = CreateComponent<Zalvevex.Traps.CycleTrapTileComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// A later `ReplaceCycleTrapTile` swaps the referenced object by putting a new component at
    /// slot 26.
    /// </summary>
    public void ReplaceCycleTrapTile(Zalvevex.Traps.CycleTrapTile newInstance) {
        var index = 26;
        var component = CreateComponent<Zalvevex.Traps.CycleTrapTileComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveCycleTrapTile() {
        RemoveComponent(26);
    }

    public Zalvevex.Traps.CycleTrapTypeComponent cycleTrapType { get { return (Zalvevex.Traps.CycleTrapTypeComponent)GetComponent(27); } }
    public bool hasCycleTrapType { get { return HasComponent(27); } }

    /// <summary>
    /// Slot 27 holds a value of the nested `CycleTrapTile.TrapType` type, separate from the tile
    /// object kept at slot 26.
    /// </summary>
    public void AddCycleTrapType(Zalvevex.Traps.CycleTrapTile.TrapType newType) {
        var index = 27;
        var component = CreateComponent<Zalvevex.Traps.CycleTrapTypeComponent>(index);
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Writes the new type into a fresh or pooled component, then swaps it in at slot 27.
    /// </summary>
    public void ReplaceCycleTrapType(Zalvevex.Traps.CycleTrapTile.TrapType newType) {
        var index = 27;
        var component = CreateComponent<Zalvevex.Traps.CycleTrapTypeComponent>(index);
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveCycleTrapType() {
        RemoveComponent(27);
    }

    public Zalvevex.Combat.DamageTypeComponent damageType { get { return (Zalvevex.Combat.DamageTypeComponent)GetComponent(20); } }
    public bool hasDamageType { get { return HasComponent(20); } }

    /// <summary>
    /// Slot 20 stores a `DamageType` value for this tile.
    /// </summary>
    public void AddDamageType(Zalvevex.Combat.DamageType newValue) {
        var index = 20;
        var component = CreateComponent<Zalvevex.Combat.DamageTypeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 20 with a fresh or pooled component carrying `newValue`.
    /// </summary>
    public void ReplaceDamageType(Zalvevex.Combat.DamageType newValue) {
        var index = 20;
        var component = CreateComponent<Zalvevex.Combat.DamageTypeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDamageType() {
        RemoveComponent(20);
    }

    /// <summary>
    /// Same flag pattern as `isAccesible`, using slot 6 and the static `deadlyComponent` declared
    /// near the end of the class.
    /// </summary>
    public bool isDeadly {
        get { return HasComponent(6); }
        set {
            if (value != isDeadly) {
                var index = 6;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled component from slot 6; the shared static is used only when
                    // that pool is empty.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : deadlyComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A flag on slot 21 backed by the static `destroyComponent`; setting it false removes the
    /// component and returns it to the pool.
    /// </summary>
    public bool flagDestroy {
        get { return HasComponent(21); }
        set {
            // Setting `flagDestroy = true` on an entity that already has it does nothing, thanks
            // to this comparison.
            if (value != flagDestroy) {
                var index = 21;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Zalvevex.Board.DestructibleTypeComponent destructibleType { get { return (Zalvevex.Board.DestructibleTypeComponent)GetComponent(7); } }
    public bool hasDestructibleType { get { return HasComponent(7); } }

    /// <summary>
    /// Slot 7 holds a `BasicDestructible` reference; Add fails if one is already present.
    /// </summary>
    public void AddDestructibleType(Zalvevex.Board.BasicDestructible newInstance) {
        var index = 7;
        var component = CreateComponent<Zalvevex.Board.DestructibleTypeComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new component at slot 7 carrying `newInstance`.
    /// </summary>
    public void ReplaceDestructibleType(Zalvevex.Board.BasicDestructible newInstance) {
        var index = 7;
        var component = CreateComponent<Zalvevex.Board.DestructibleTypeComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveDestructibleType() {
        RemoveComponent(7);
    }

    /// <summary>
    /// Flag at slot 9; falls back to the static `fallingComponent` when slot 9's pool is empty.
    /// </summary>
    public bool isFalling {
        get { return HasComponent(9); }
        set {
            if (value != isFalling) {
                var index = 9;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : fallingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Zalvevex.Board.HeightComponent height { get { return (Zalvevex.Board.HeightComponent)GetComponent(11); } }
    public bool hasHeight { get { return HasComponent(11); } }

    /// <summary>
    /// Slot 11 stores a single float; no range is enforced, so negative or NaN values are kept as
    /// given.
    /// </summary>
    public void AddHeight(float newValue) {
        var index = 11;
        var component = CreateComponent<Zalvevex.Board.HeightComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 11's component with a fresh or pooled one holding `newValue`.
    /// </summary>
    public void ReplaceHeight(float newValue) {
        var index = 11;
        var component = CreateComponent<Zalvevex.Board.HeightComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHeight() {
        RemoveComponent(11);
    }

    /// <summary>
    /// Slot 1 holds the parent entity together with the strategy value, kept in one component so
    /// both change together.
    /// </summary>
    public Zalvevex.Actor.ParentComponent parent { get { return (Zalvevex.Actor.ParentComponent)GetComponent(1); } }
    public bool hasParent { get { return HasComponent(1); } }

    /// <summary>
    /// Both fields are written before `AddComponent`, so a recycled component never keeps a stale
    /// entity or strategy.
    /// </summary>
    public void AddParent(Entitas.IEntity newEntity, Zalvevex.Actor.ParentDestroyedStrategy newParentDestroyedStrategy) {
        var index = 1;
        var component = CreateComponent<Zalvevex.Actor.ParentComponent>(index);
        component.entity = newEntity;
        component.parentDestroyedStrategy = newParentDestroyedStrategy;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both fields must be passed even when only one changes, because the replacement component is
    /// built from scratch.
    /// </summary>
    public void ReplaceParent(Entitas.IEntity newEntity, Zalvevex.Actor.ParentDestroyedStrategy newParentDestroyedStrategy) {
        var index = 1;
        var component = CreateComponent<Zalvevex.Actor.ParentComponent>(index);
        component.entity = newEntity;
        component.parentDestroyedStrategy = newParentDestroyedStrategy;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() {
        RemoveComponent(1);
    }

    /// <summary>
    /// Slot 22 holds a `Vector3`; the getter returns the component, so read `position.value` for
    /// the coordinates.
    /// </summary>
    public Zalvevex.PositionComponent position { get { return (Zalvevex.PositionComponent)GetComponent(22); } }
    public bool hasPosition { get { return HasComponent(22); } }

    /// <summary>
    /// Vector3 is a struct, so the component keeps its own copy of `newValue`.
    /// </summary>
    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = 22;
        var component = CreateComponent<Zalvevex.PositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this to move an entity that already has a position; Entitas swaps the component at slot
    /// 22.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = 22;
        var component = CreateComponent<Zalvevex.PositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(22);
    }

    public Zalvevex.PrefabComponent prefab { get { return (Zalvevex.PrefabComponent)GetComponent(23); } }
    public bool hasPrefab { get { return HasComponent(23); } }

    /// <summary>
    /// Slot 23 stores a `GameObject` reference; the method does not instantiate it.
    /// </summary>
    public void AddPrefab(UnityEngine.GameObject newValue) {
        var index = 23;
        var component = CreateComponent<Zalvevex.PrefabComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 23 with a component pointing at `newValue`.
    /// </summary>
    public void ReplacePrefab(UnityEngine.GameObject newValue) {
        var index = 23;
        var component = CreateComponent<Zalvevex.PrefabComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePrefab() {
        RemoveComponent(23);
    }

    public Zalvevex.Traps.ProjectileTrapComponent projectileTrap { get { return (Zalvevex.Traps.ProjectileTrapComponent)GetComponent(28); } }
    public bool hasProjectileTrap { get { return HasComponent(28); } }

    /// <summary>
    /// Slot 28 keeps a `ProjectileTrapTile` reference in the component's `trapTile` field.
    /// </summary>
    public void AddProjectileTrap(Zalvevex.Traps.ProjectileTrapTile newTrapTile) {
        var index = 28;
        var component = CreateComponent<Zalvevex.Traps.ProjectileTrapComponent>(index);
        component.trapTile = newTrapTile;
        AddComponent(index, component);
    }

    /// <summary>
    /// Writes `newTrapTile` into a fresh or pooled component and swaps it in at slot 28.
    /// </summary>
    public void ReplaceProjectileTrap(Zalvevex.Traps.ProjectileTrapTile newTrapTile) {
        var index = 28;
        var component = CreateComponent<Zalvevex.Traps.ProjectileTrapComponent>(index);
        component.trapTile = newTrapTile;
        ReplaceComponent(index, component);
    }

    public void RemoveProjectileTrap() {
        RemoveComponent(28);
    }

    public Zalvevex.Board.RandomizedWeightComponent randomizedWeight { get { return (Zalvevex.Board.RandomizedWeightComponent)GetComponent(12); } }
    public bool hasRandomizedWeight { get { return HasComponent(12); } }

    /// <summary>
    /// Slot 12 keeps one float weight, stored as given with no normalisation.
    /// </summary>
    public void AddRandomizedWeight(float newValue) {
        var index = 12;
        var component = CreateComponent<Zalvevex.Board.RandomizedWeightComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 12's component with one holding `newValue`.
    /// </summary>
    public void ReplaceRandomizedWeight(float newValue) {
        var index = 12;
        var component = CreateComponent<Zalvevex.Board.RandomizedWeightComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRandomizedWeight() {
        RemoveComponent(12);
    }

    /// <summary>
    /// Slot 29's component type has no `Component` suffix, but it is handled exactly like the
    /// others.
    /// </summary>
    public Zalvevex.Traps.RequestTrapStateChange requestTrapStateChange { get { return (Zalvevex.Traps.RequestTrapStateChange)GetComponent(29); } }
    public bool hasRequestTrapStateChange { get { return HasComponent(29); } }

    /// <summary>
    /// The requested state goes into `newTrapState`; adding the component records a request, and
    /// applying it is left to other code.
    /// </summary>
    public void AddRequestTrapStateChange(bool newNewTrapState) {
        var index = 29;
        var component = CreateComponent<Zalvevex.Traps.RequestTrapStateChange>(index);
        component.newTrapState = newNewTrapState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the pending request on an entity that already has one at slot 29.
    /// </summary>
    public void ReplaceRequestTrapStateChange(bool newNewTrapState) {
        var index = 29;
        var component = CreateComponent<Zalvevex.Traps.RequestTrapStateChange>(index);
        component.newTrapState = newNewTrapState;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas if no request is present; check `hasRequestTrapStateChange` first.
    /// </summary>
    public void RemoveRequestTrapStateChange() {
        RemoveComponent(29);
    }

    public Zalvevex.Actor.RotationComponent rotation { get { return (Zalvevex.Actor.RotationComponent)GetComponent(2); } }
    public bool hasRotation { get { return HasComponent(2); } }

    /// <summary>
    /// Slot 2 holds a forward direction as a Vector3; it is stored unnormalised.
    /// </summary>
    public void AddRotation(UnityEngine.Vector3 newForward) {
        var index = 2;
        var component = CreateComponent<Zalvevex.Actor.RotationComponent>(index);
        component.forward = newForward;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 2's component with one holding `newForward`.
    /// </summary>
    public void ReplaceRotation(UnityEngine.Vector3 newForward) {
        var index = 2;
        var component = CreateComponent<Zalvevex.Actor.RotationComponent>(index);
        component.forward = newForward;
        ReplaceComponent(index, component);
    }

    public void RemoveRotation() {
        RemoveComponent(2);
    }

    public Zalvevex.Traps.ScheduleTrapAlertIndicatorComponent scheduleTrapAlertIndicator { get { return (Zalvevex.Traps.ScheduleTrapAlertIndicatorComponent)GetComponent(30); } }
    public bool hasScheduleTrapAlertIndicator { get { return HasComponent(30); } }

    /// <summary>
    /// Slot 30 stores a float time in `scheduledTime`, kept as given with no check against the
    /// current time.
    /// </summary>
    public void AddScheduleTrapAlertIndicator(float newScheduledTime) {
        var index = 30;
        var component = CreateComponent<Zalvevex.Traps.ScheduleTrapAlertIndicatorComponent>(index);
        component.scheduledTime = newScheduledTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rescheduling goes through Replace, so Entitas sees a new component at slot 30.
    /// </summary>
    public void ReplaceScheduleTrapAlertIndicator(float newScheduledTime) {
        var index = 30;
        var component = CreateComponent<Zalvevex.Traps.ScheduleTrapAlertIndicatorComponent>(index);
        component.scheduledTime = newScheduledTime;
        ReplaceComponent(index, component);
    }

    public void RemoveScheduleTrapAlertIndicator() {
        RemoveComponent(30);
    }

    /// <summary>
    /// Flag at slot 31 backed by the static `shooterCycleTrapComponent` when its pool is empty.
    /// </summary>
    public bool isShooterCycleTrap {
        get { return HasComponent(31); }
        set {
            if (value != isShooterCycleTrap) {
                var index = 31;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterCycleTrapComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Zalvevex.Traps.SwitchTileComponent switchTile { get { return (Zalvevex.Traps.SwitchTileComponent)GetComponent(32); } }
    public bool hasSwitchTile { get { return HasComponent(32); } }

    /// <summary>
    /// Slot 32 holds a `SwitchTile` reference.
    /// </summary>
    public void AddSwitchTile(Zalvevex.Traps.SwitchTile newInstance) {
        var index = 32;
        var component = CreateComponent<Zalvevex.Traps.SwitchTileComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 32's component with one pointing at `newInstance`.
    /// </summary>
    public void ReplaceSwitchTile(Zalvevex.Traps.SwitchTile newInstance) {
        var index = 32;
        var component = CreateComponent<Zalvevex.Traps.SwitchTileComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveSwitchTile() {
        RemoveComponent(32);
    }

    /// <summary>
    /// Fallback for `flagDontSpawn`, declared just above its property, unlike the statics grouped
    /// at the end.
    /// </summary>
    static readonly Zalvevex.Board.DontSpawnComponent dontSpawnComponent = new Zalvevex.Board.DontSpawnComponent();

    /// <summary>
    /// Flag at slot 8; assigning the current value does nothing.
    /// </summary>
    public bool flagDontSpawn {
        get { return HasComponent(8); }
        set {
            if (value != flagDontSpawn) {
                var index = 8;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : dontSpawnComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback for `isForcedSafe`, shared by every entity that sets that flag while slot 10's pool
    /// is empty.
    /// </summary>
    static readonly Zalvevex.Board.ForcedSafeComponent forcedSafeComponent = new Zalvevex.Board.ForcedSafeComponent();

    /// <summary>
    /// Flag at slot 10; setting false removes the component and returns it to slot 10's pool.
    /// </summary>
    public bool isForcedSafe {
        get { return HasComponent(10); }
        set {
            if (value != isForcedSafe) {
                var index = 10;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : forcedSafeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag at slot 37 backed by `tileComponent` from the `Cyririx.Tiles` namespace; it works the
    /// same as the other flags.
    /// </summary>
    public bool isTile {
        get { return HasComponent(37); }
        set {
            if (value != isTile) {
                var index = 37;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Zalvevex.Board.TileCoordsComponent tileCoords { get { return (Zalvevex.Board.TileCoordsComponent)GetComponent(13); } }
    public bool hasTileCoords { get { return HasComponent(13); } }

    /// <summary>
    /// Both coordinates sit in one component at slot 13; for example `AddTileCoords(3, 5)` stores x
    /// = 3 and y = 5, with no bounds check.
    /// </summary>
    public void AddTileCoords(int newX, int newY) {
        var index = 13;
        var component = CreateComponent<Zalvevex.Board.TileCoordsComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    /// <summary>
    /// Moving from (3, 5) to (4, 5) still needs both numbers, because a new component with x = 4
    /// and y = 5 replaces the old one.
    /// </summary>
    public void ReplaceTileCoords(int newX, int newY) {
        var index = 13;
        var component = CreateComponent<Zalvevex.Board.TileCoordsComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    public void RemoveTileCoords() {
        RemoveComponent(13);
    }

    public Zalvevex.Board.TileGenerationPhaseComponent tileGenerationPhase { get { return (Zalvevex.Board.TileGenerationPhaseComponent)GetComponent(14); } }
    public bool hasTileGenerationPhase { get { return HasComponent(14); } }

    /// <summary>
    /// Slot 14 stores a `TileGenerationPhase` value.
    /// </summary>
    public void AddTileGenerationPhase(Zalvevex.Board.TileGenerationPhase newValue) {
        var index = 14;
        var component = CreateComponent<Zalvevex.Board.TileGenerationPhaseComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Advancing the phase goes through Replace, so Entitas registers a component change at slot
    /// 14.
    /// </summary>
    public void ReplaceTileGenerationPhase(Zalvevex.Board.TileGenerationPhase newValue) {
        var index = 14;
        var component = CreateComponent<Zalvevex.Board.TileGenerationPhaseComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTileGenerationPhase() {
        RemoveComponent(14);
    }

    public Zalvevex.Board.TileRotationComponent tileRotation { get { return (Zalvevex.Board.TileRotationComponent)GetComponent(15); } }
    public bool hasTileRotation { get { return HasComponent(15); } }

    /// <summary>
    /// Slot 15 keeps the tile's rotation as a single float, separate from the Vector3 at slot 2.
    /// </summary>
    public void AddTileRotation(float newValue) {
        var index = 15;
        var component = CreateComponent<Zalvevex.Board.TileRotationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 15's component with one holding `newValue`.
    /// </summary>
    public void ReplaceTileRotation(float newValue) {
        var index = 15;
        var component = CreateComponent<Zalvevex.Board.TileRotationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTileRotation() {
        RemoveComponent(15);
    }

    public Zalvevex.Board.TilesetChildComponent tilesetChild { get { return (Zalvevex.Board.TilesetChildComponent)GetComponent(16); } }
    public bool hasTilesetChild { get { return HasComponent(16); } }

    /// <summary>
    /// Stores a reference to another `TilesEntity` as `parent` plus a `Vector2Int` offset at slot
    /// 16; neither is checked for null or range.
    /// </summary>
    public void AddTilesetChild(TilesEntity newParent, UnityEngine.Vector2Int newLocalPos) {
        var index = 16;
        var component = CreateComponent<Zalvevex.Board.TilesetChildComponent>(index);
        component.parent = newParent;
        component.localPos = newLocalPos;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both parent and local position must be given, because the replacement at slot 16 is built
    /// from scratch.
    /// </summary>
    public void ReplaceTilesetChild(TilesEntity newParent, UnityEngine.Vector2Int newLocalPos) {
        var index = 16;
        var component = CreateComponent<Zalvevex.Board.TilesetChildComponent>(index);
        component.parent = newParent;
        component.localPos = newLocalPos;
        ReplaceComponent(index, component);
    }

    public void RemoveTilesetChild() {
        RemoveComponent(16);
    }

    public Zalvevex.Board.TilesetInstanceComponent tilesetInstance { get { return (Zalvevex.Board.TilesetInstanceComponent)GetComponent(17); } }
    public bool hasTilesetInstance { get { return HasComponent(17); } }

    /// <summary>
    /// Slot 17 pairs a world origin with a `Tileset` reference in one component.
    /// </summary>
    public void AddTilesetInstance(UnityEngine.Vector3 newOrigin, Zalvevex.Board.Tileset newTileset) {
        var index = 17;
        var component = CreateComponent<Zalvevex.Board.TilesetInstanceComponent>(index);
        component.origin = newOrigin;
        component.tileset = newTileset;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both origin and tileset at once with a new component at slot 17.
    /// </summary>
    public void ReplaceTilesetInstance(UnityEngine.Vector3 newOrigin, Zalvevex.Board.Tileset newTileset) {
        var index = 17;
        var component = CreateComponent<Zalvevex.Board.TilesetInstanceComponent>(index);
        component.origin = newOrigin;
        component.tileset = newTileset;
        ReplaceComponent(index, component);
    }

    public void RemoveTilesetInstance() {
        RemoveComponent(17);
    }

    public Zalvevex.Board.TileTypeComponent tileType { get { return (Zalvevex.Board.TileTypeComponent)GetComponent(18); } }
    public bool hasTileType { get { return HasComponent(18); } }

    /// <summary>
    /// Slot 18 stores a `Tile` value.
    /// </summary>
    public void AddTileType(Zalvevex.Board.Tile newValue) {
        var index = 18;
        var component = CreateComponent<Zalvevex.Board.TileTypeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 18's component with one holding `newValue`.
    /// </summary>
    public void ReplaceTileType(Zalvevex.Board.Tile newValue) {
        var index = 18;
        var component = CreateComponent<Zalvevex.Board.TileTypeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTileType() {
        RemoveComponent(18);
    }

    public Zalvevex.Timer.TimerComponent timer { get { return (Zalvevex.Timer.TimerComponent)GetComponent(25); } }
    public bool hasTimer { get { return HasComponent(25); } }

    /// <summary>
    /// Slot 25 stores a float `timeLeft`, separate from the integer cycle count at slot 24.
    /// </summary>
    public void AddTimer(float newTimeLeft) {
        var index = 25;
        var component = CreateComponent<Zalvevex.Timer.TimerComponent>(index);
        component.timeLeft = newTimeLeft;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updating the time each step goes through Replace, which swaps components and returns the old
    /// one to the pool.
    /// </summary>
    public void ReplaceTimer(float newTimeLeft) {
        var index = 25;
        var component = CreateComponent<Zalvevex.Timer.TimerComponent>(index);
        component.timeLeft = newTimeLeft;
        ReplaceComponent(index, component);
    }

    public void RemoveTimer() {
        RemoveComponent(25);
    }

    public Zalvevex.Traps.TrapBehaviourComponent trapBehaviour { get { return (Zalvevex.Traps.TrapBehaviourComponent)GetComponent(33); } }
    public bool hasTrapBehaviour { get { return HasComponent(33); } }

    /// <summary>
    /// Slot 33 holds a behaviour object typed by the `ITrapBehaviour` interface, so any
    /// implementation can be stored.
    /// </summary>
    public void AddTrapBehaviour(Zalvevex.Traps.ITrapBehaviour newInstance) {
        var index = 33;
        var component = CreateComponent<Zalvevex.Traps.TrapBehaviourComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 33's component with one pointing at `newInstance`.
    /// </summary>
    public void ReplaceTrapBehaviour(Zalvevex.Traps.ITrapBehaviour newInstance) {
        var index = 33;
        var component = CreateComponent<Zalvevex.Traps.TrapBehaviourComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveTrapBehaviour() {
        RemoveComponent(33);
    }

    /// <summary>
    /// Flag at slot 34; the static `trapComponent` is used when slot 34's pool is empty.
    /// </summary>
    public bool isTrap {
        get { return HasComponent(34); }
        set {
            if (value != isTrap) {
                var index = 34;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : trapComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Zalvevex.Traps.TrapIdComponent trapId { get { return (Zalvevex.Traps.TrapIdComponent)GetComponent(35); } }
    public bool hasTrapId { get { return HasComponent(35); } }

    /// <summary>
    /// Slot 35 stores an int id; duplicate ids across entities are not prevented here.
    /// </summary>
    public void AddTrapId(int newValue) {
        var index = 35;
        var component = CreateComponent<Zalvevex.Traps.TrapIdComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 35's component with one holding `newValue`.
    /// </summary>
    public void ReplaceTrapId(int newValue) {
        var index = 35;
        var component = CreateComponent<Zalvevex.Traps.TrapIdComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTrapId() {
        RemoveComponent(35);
    }

    public Zalvevex.Traps.TrapTileComponent trapTile { get { return (Zalvevex.Traps.TrapTileComponent)GetComponent(36); } }
    public bool hasTrapTile { get { return HasComponent(36); } }

    /// <summary>
    /// Slot 36 holds a `TrapTile` reference.
    /// </summary>
    public void AddTrapTile(Zalvevex.Traps.TrapTile newInstance) {
        var index = 36;
        var component = CreateComponent<Zalvevex.Traps.TrapTileComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces slot 36's component with one pointing at `newInstance`.
    /// </summary>
    public void ReplaceTrapTile(Zalvevex.Traps.TrapTile newInstance) {
        var index = 36;
        var component = CreateComponent<Zalvevex.Traps.TrapTileComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveTrapTile() {
        RemoveComponent(36);
    }

    /// <summary>
    /// Flag at slot 19 backed by `validPathComponent` when its pool is empty.
    /// </summary>
    public bool isValidPath {
        get { return HasComponent(19); }
        set {
            if (value != isValidPath) {
                var index = 19;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : validPathComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Cyririx.Tiles.WaterTileComponent waterTile { get { return (Cyririx.Tiles.WaterTileComponent)GetComponent(38); } }
    public bool hasWaterTile { get { return HasComponent(38); } }

    /// <summary>
    /// Three floats at slot 38, two frequencies and an amplitude, all written before the add so no
    /// pooled value survives.
    /// </summary>
    public void AddWaterTile(float newFrequencyX, float newFrequencyY, float newAmplitude) {
        var index = 38;
        var component = CreateComponent<Cyririx.Tiles.WaterTileComponent>(index);
        component.frequencyX = newFrequencyX;
        component.frequencyY = newFrequencyY;
        component.amplitude = newAmplitude;
        AddComponent(index, component);
    }

    /// <summary>
    /// All three values must be passed on replace, even when only one changes.
    /// </summary>
    public void ReplaceWaterTile(float newFrequencyX, float newFrequencyY, float newAmplitude) {
        var index = 38;
        var component = CreateComponent<Cyririx.Tiles.WaterTileComponent>(index);
        component.frequencyX = newFrequencyX;
        component.frequencyY = newFrequencyY;
        component.amplitude = newAmplitude;
        ReplaceComponent(index, component);
    }

    public void RemoveWaterTile() {
        RemoveComponent(38);
    }

    /// <summary>
    /// Shared fallbacks for the flag setters above; static initialisation creates them before any
    /// setter can reach them, so the fallback is never null.
    /// </summary>
    static readonly Zalvevex.Board.DeadlyComponent deadlyComponent = new Zalvevex.Board.DeadlyComponent();
    static readonly Zalvevex.DestroyComponent destroyComponent = new Zalvevex.DestroyComponent();
    static readonly Zalvevex.Board.FallingComponent fallingComponent = new Zalvevex.Board.FallingComponent();
    static readonly Zalvevex.Traps.ShooterCycleTrapComponent shooterCycleTrapComponent = new Zalvevex.Traps.ShooterCycleTrapComponent();
    /// <summary>
    /// Unlike its neighbours, this fallback comes from `Cyririx.Tiles` and serves `isTile` at slot
    /// 37.
    /// </summary>
    static readonly Cyririx.Tiles.TileComponent tileComponent = new Cyririx.Tiles.TileComponent();
    static readonly Zalvevex.Traps.TrapComponent trapComponent = new Zalvevex.Traps.TrapComponent();
    static readonly Zalvevex.Board.ValidPathComponent validPathComponent = new Zalvevex.Board.ValidPathComponent();
}
