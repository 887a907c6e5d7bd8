/*
 * Creates and holds one instance of each of the seven game contexts, with a lazily built shared
 * instance for the whole process. The constructor builds all contexts first and then uses
 * reflection to call every public method marked PostConstructor, so those methods can rely on the
 * contexts existing. InitializeEntityIndices is one of them: it registers indices that find
 * entities by a component value. Reset clears each context in turn.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Linq;
using System.Reflection;
using System;

public class Contexts : Entitas.IContexts {

    static Contexts _sharedInstance;

    /// <summary>
    /// Built on first read if nothing was assigned. Assigning a new Contexts replaces it for all
    /// later callers, and assigning null makes the next read build a fresh one.
    /// </summary>
    public static Contexts sharedInstance {
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    public AnalyticsContext analytics { get; set; }
    public CoreContext core { get; set; }
    public MetaContext meta { get; set; }
    public RequestsContext requests { get; set; }
    public TilesContext tiles { get; set; }
    public TweenContext tween { get; set; }
    public UiContext ui { get; set; }

    public Contexts() {
        analytics = new AnalyticsContext();
        core = new CoreContext();
        meta = new MetaContext();
        requests = new RequestsContext();
        tiles = new TilesContext();
        tween = new TweenContext();
        ui = new UiContext();

        // GetMethods returns public methods only, and each marked method is invoked with no
        // arguments.
        var postConstructors = System.Linq.Enumerable.Where(
            GetType().GetMethods(), method =>
                System.Attribute.IsDefined(method, typeof(Entitas.CodeGeneration.Attributes.PostConstructorAttribute))
            );

        foreach (var method in postConstructors) {
            method.Invoke(this, null);
        }
    }

    /// <summary>
    /// Builds a new array on each read, in constructor order.
    /// </summary>
    public Entitas.IContext[] allContexts { get { return new Entitas.IContext[] { analytics, core, meta, requests, tiles, tween, ui }; } }

    public void Reset() {
        var contexts = allContexts;
        
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }

    /// <summary>
    /// Index names. ContextsExtensions looks indices up by the same strings, so renaming one only
    /// here breaks those lookups.
    /// </summary>
    public const string Actor = "Actor";

    public const string GameStateListener = "GameStateListener";

    public const string LevelView = "LevelView";

    public const string PermanentItem = "PermanentItem";

    public const string TweenTarget = "TweenTarget";

    [Entitas.CodeGeneration.Attributes.PostConstructorAttribute]
    public void InitializeEntityIndices() {
        // A primary index maps each key to one entity, and in Entitas two entities with the same
        // key make it throw.
        tiles.AddEntityIndex(new Entitas.PrimaryEntityIndex<TilesEntity, Zalvevex.IActor>(Actor, tiles.GetGroup(TilesMatcher.Actor), (e, c) => ((Zalvevex.ActorComponent)c).instance));
        core.AddEntityIndex(new Entitas.PrimaryEntityIndex<CoreEntity, Zalvevex.IActor>(Actor, core.GetGroup(CoreMatcher.Actor), (e, c) => ((Zalvevex.ActorComponent)c).instance));
        meta.AddEntityIndex(new Entitas.PrimaryEntityIndex<MetaEntity, Zalvevex.IGameStateListener>(GameStateListener, meta.GetGroup(MetaMatcher.GameStateListener), (e, c) => ((Zalvevex.GameStateListenerComponent)c).listener));
        core.AddEntityIndex(new Entitas.PrimaryEntityIndex<CoreEntity, CoreEntity>(LevelView, core.GetGroup(CoreMatcher.LevelView), (e, c) => ((Zalvevex.Combat.LevelViewComponent)c).levelEntity));
        // A plain EntityIndex maps a key to a set, so many meta entities may share one
        // PermanentItem value.
        meta.AddEntityIndex(new Entitas.EntityIndex<MetaEntity, Zalvevex.Inventory.PermanentItems.PermanentItem>(PermanentItem, meta.GetGroup(MetaMatcher.PermanentItem), (e, c) => ((Zalvevex.Inventory.PermanentItems.PermanentItemComponent)c).value));
        tween.AddEntityIndex(new Entitas.EntityIndex<TweenEntity, Entitas.IEntity>(TweenTarget, tween.GetGroup(TweenMatcher.TweenTarget), (e, c) => ((Zalvevex.Tweens.TweenTargetComponent)c).target));
    }
}
