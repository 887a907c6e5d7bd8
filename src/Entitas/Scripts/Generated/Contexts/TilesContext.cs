/// <summary>
/// Creates the Entitas context for Tiles entities, giving each entity
/// TilesComponentsLookup.TotalComponents slots and naming components from its tables.
/// </summary>
public sealed class TilesContext : Entitas.Context<TilesEntity> {

    public TilesContext() : base(
        TilesComponentsLookup.TotalComponents,
        0,
        new Entitas.ContextInfo(
            "Tiles",
            TilesComponentsLookup.componentNames,
            TilesComponentsLookup.componentTypes
        ),
        entity => new Entitas.UnsafeAERC()
    ) {
    }
}
