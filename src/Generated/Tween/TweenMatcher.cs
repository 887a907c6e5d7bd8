/// <summary>
/// Supplies matchers that select Tween entities by the components they hold. The Destroy and
/// TweenTarget properties each build an all-of matcher for their single component index on first
/// read. They set componentNames from TweenComponentsLookup so the matcher carries readable
/// component names, then keep it in a static field, so every later read returns that same instance.
/// The AllOf and AnyOf overloads add no caching: they forward indices or existing matchers straight
/// to Entitas.Matcher and return its result.
/// </summary>
public sealed class TweenMatcher {

    static Entitas.IMatcher<TweenEntity> _matcherDestroy;

    public static Entitas.IMatcher<TweenEntity> Destroy {
        get {
            if (_matcherDestroy == null) {
                var matcher = (Entitas.Matcher<TweenEntity>)Entitas.Matcher<TweenEntity>.AllOf(TweenComponentsLookup.Destroy);
                matcher.componentNames = TweenComponentsLookup.componentNames;
                _matcherDestroy = matcher;
            }

            return _matcherDestroy;
        }
    }

    static Entitas.IMatcher<TweenEntity> _matcherTweenTarget;

    public static Entitas.IMatcher<TweenEntity> TweenTarget {
        get {
            if (_matcherTweenTarget == null) {
                var matcher = (Entitas.Matcher<TweenEntity>)Entitas.Matcher<TweenEntity>.AllOf(TweenComponentsLookup.TweenTarget);
                matcher.componentNames = TweenComponentsLookup.componentNames;
                _matcherTweenTarget = matcher;
            }

            return _matcherTweenTarget;
        }
    }

    public static Entitas.IAllOfMatcher<TweenEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<TweenEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<TweenEntity> AllOf(params Entitas.IMatcher<TweenEntity>[] matchers) {
        return Entitas.Matcher<TweenEntity>.AllOf(matchers);
    }

    public static Entitas.IAnyOfMatcher<TweenEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<TweenEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<TweenEntity> AnyOf(params Entitas.IMatcher<TweenEntity>[] matchers) {
        return Entitas.Matcher<TweenEntity>.AnyOf(matchers);
    }
}
