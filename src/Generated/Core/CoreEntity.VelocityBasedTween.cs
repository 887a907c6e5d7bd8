public partial class CoreEntity {

    public Zalvevex.Movement.VelocityBasedTweenComponent velocityBasedTween { get { return (Zalvevex.Movement.VelocityBasedTweenComponent)GetComponent(CoreComponentsLookup.VelocityBasedTween); } }
    public bool hasVelocityBasedTween { get { return HasComponent(CoreComponentsLookup.VelocityBasedTween); } }

    /// <summary>
    /// Stores newTween as given, null included, since nothing here checks it; once added, the
    /// entity matches CoreMatcher.VelocityBasedTween.
    /// </summary>
    public void AddVelocityBasedTween(Zalvevex.Movement.TweenBehaviour newTween) {
        var index = CoreComponentsLookup.VelocityBasedTween;
        var component = CreateComponent<Zalvevex.Movement.VelocityBasedTweenComponent>(index);
        component.tween = newTween;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component rather than changing velocityBasedTween.tween in place, so
    /// ReplaceComponent sees the change as a swap of component instances.
    /// </summary>
    public void ReplaceVelocityBasedTween(Zalvevex.Movement.TweenBehaviour newTween) {
        var index = CoreComponentsLookup.VelocityBasedTween;
        var component = CreateComponent<Zalvevex.Movement.VelocityBasedTweenComponent>(index);
        component.tween = newTween;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocityBasedTween() {
        RemoveComponent(CoreComponentsLookup.VelocityBasedTween);
    }
}
