/// <summary>
/// Entitas context that holds TweenEntity instances, sized and labelled from TweenComponentsLookup,
/// with an UnsafeAERC reference counter created for each entity.
/// </summary>
public sealed class TweenContext : Entitas.Context<TweenEntity> {

    public TweenContext() : base(
        TweenComponentsLookup.TotalComponents,
        0,
        new Entitas.ContextInfo(
            "Tween",
            TweenComponentsLookup.componentNames,
            TweenComponentsLookup.componentTypes
        ),
        entity => new Entitas.UnsafeAERC()
    ) {
    }
}
