public partial class TweenEntity {

    public Zalvevex.Tweens.TweenTargetComponent tweenTarget { get { return (Zalvevex.Tweens.TweenTargetComponent)GetComponent(TweenComponentsLookup.TweenTarget); } }
    public bool hasTweenTarget { get { return HasComponent(TweenComponentsLookup.TweenTarget); } }

    public void AddTweenTarget(Entitas.IEntity newTarget) {
        var index = TweenComponentsLookup.TweenTarget;
        // CreateComponent can hand back a pooled instance, so target must always be assigned here
        // rather than relying on a fresh object.
        var component = CreateComponent<Zalvevex.Tweens.TweenTargetComponent>(index);
        component.target = newTarget;
        AddComponent(index, component);
    }

    /// <summary>
    /// Unlike AddTweenTarget, this works whether or not a TweenTarget is already present, and adds
    /// one if it is missing.
    /// </summary>
    public void ReplaceTweenTarget(Entitas.IEntity newTarget) {
        var index = TweenComponentsLookup.TweenTarget;
        var component = CreateComponent<Zalvevex.Tweens.TweenTargetComponent>(index);
        component.target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemoveTweenTarget() {
        RemoveComponent(TweenComponentsLookup.TweenTarget);
    }
}
