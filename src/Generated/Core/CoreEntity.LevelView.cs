public partial class CoreEntity {

    /// <summary>
    /// Links two things, levelEntity (another CoreEntity) and instance (an ILevelView), and every
    /// Add and Replace call sets both together.
    /// </summary>
    public Zalvevex.Combat.LevelViewComponent levelView { get { return (Zalvevex.Combat.LevelViewComponent)GetComponent(CoreComponentsLookup.LevelView); } }
    public bool hasLevelView { get { return HasComponent(CoreComponentsLookup.LevelView); } }

    /// <summary>
    /// levelEntity may point at an entity other than this one; nothing here checks it or ties the
    /// two entities' lifetimes together.
    /// </summary>
    public void AddLevelView(CoreEntity newLevelEntity, Zalvevex.Combat.ILevelView newInstance) {
        var index = CoreComponentsLookup.LevelView;
        var component = CreateComponent<Zalvevex.Combat.LevelViewComponent>(index);
        component.levelEntity = newLevelEntity;
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both arguments are required on replace too, so changing only the view still means passing
    /// the current levelEntity again.
    /// </summary>
    public void ReplaceLevelView(CoreEntity newLevelEntity, Zalvevex.Combat.ILevelView newInstance) {
        var index = CoreComponentsLookup.LevelView;
        var component = CreateComponent<Zalvevex.Combat.LevelViewComponent>(index);
        component.levelEntity = newLevelEntity;
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelView() {
        RemoveComponent(CoreComponentsLookup.LevelView);
    }
}
