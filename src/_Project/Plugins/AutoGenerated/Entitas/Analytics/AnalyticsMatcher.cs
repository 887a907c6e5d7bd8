/// <summary>
/// Supplies one cached matcher per analytics component, plus factory methods for combined matchers.
/// Each property builds its AllOf matcher on first read and copies in the component names, so the
/// matcher prints names instead of indices. It then stores the matcher in a static field and
/// returns that same instance on every later read. Groups and systems therefore share one matcher
/// object per component. The AllOf and AnyOf methods pass straight through to the generic Entitas
/// Matcher and build a new matcher on every call.
/// </summary>
public sealed class AnalyticsMatcher {

    /// <summary>
    /// Null until Destroy is first read, and stays set for the life of the process afterwards.
    /// </summary>
    static Entitas.IMatcher<AnalyticsEntity> _matcherDestroy;

    /// <summary>
    /// Matches entities that carry the Destroy flag, that is, those whose flagDestroy is true.
    /// </summary>
    public static Entitas.IMatcher<AnalyticsEntity> Destroy {
        get {
            if (_matcherDestroy == null) {
                // The cast gives access to componentNames, which is set on the concrete Matcher.
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.Destroy);
                // Without the names, the matcher's text would show only index numbers.
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherDestroy = matcher;
            }

            return _matcherDestroy;
        }
    }

    /// <summary>
    /// Uses the same lazy pattern as Destroy: the first read of ScreenOnPurchase creates and caches
    /// it.
    /// </summary>
    static Entitas.IMatcher<AnalyticsEntity> _matcherScreenOnPurchase;

    public static Entitas.IMatcher<AnalyticsEntity> ScreenOnPurchase {
        get {
            if (_matcherScreenOnPurchase == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.ScreenOnPurchase);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherScreenOnPurchase = matcher;
            }

            return _matcherScreenOnPurchase;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherTDEvent;

    public static Entitas.IMatcher<AnalyticsEntity> TDEvent {
        get {
            if (_matcherTDEvent == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.TDEvent);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherTDEvent = matcher;
            }

            return _matcherTDEvent;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherTDOboardingStep;

    public static Entitas.IMatcher<AnalyticsEntity> TDOboardingStep {
        get {
            if (_matcherTDOboardingStep == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.TDOboardingStep);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherTDOboardingStep = matcher;
            }

            return _matcherTDOboardingStep;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherTDPurchase;

    public static Entitas.IMatcher<AnalyticsEntity> TDPurchase {
        get {
            if (_matcherTDPurchase == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.TDPurchase);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherTDPurchase = matcher;
            }

            return _matcherTDPurchase;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherTDQuestData;

    public static Entitas.IMatcher<AnalyticsEntity> TDQuestData {
        get {
            if (_matcherTDQuestData == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.TDQuestData);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherTDQuestData = matcher;
            }

            return _matcherTDQuestData;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherTDRunEnd;

    /// <summary>
    /// TDRunEnd is a flag component, but its matcher works the same way and matches entities whose
    /// isTDRunEnd is true.
    /// </summary>
    public static Entitas.IMatcher<AnalyticsEntity> TDRunEnd {
        get {
            if (_matcherTDRunEnd == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.TDRunEnd);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherTDRunEnd = matcher;
            }

            return _matcherTDRunEnd;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherTDSession;

    public static Entitas.IMatcher<AnalyticsEntity> TDSession {
        get {
            if (_matcherTDSession == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.TDSession);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherTDSession = matcher;
            }

            return _matcherTDSession;
        }
    }

    /// <summary>
    /// Builds a matcher that requires every listed component index. Each call returns a new
    /// instance, so cache the result if it is used often.
    /// </summary>
    public static Entitas.IAllOfMatcher<AnalyticsEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<AnalyticsEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, e.g. AllOf(TDEvent, TDSession) matches entities that hold both
    /// components.
    /// </summary>
    public static Entitas.IAllOfMatcher<AnalyticsEntity> AllOf(params Entitas.IMatcher<AnalyticsEntity>[] matchers) {
        return Entitas.Matcher<AnalyticsEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that hold at least one of the given component indices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AnalyticsEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<AnalyticsEntity>.AnyOf(indices);
    }

    /// <summary>
    /// For example, AnyOf(TDPurchase, TDQuestData) matches an entity with either component or with
    /// both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AnalyticsEntity> AnyOf(params Entitas.IMatcher<AnalyticsEntity>[] matchers) {
        return Entitas.Matcher<AnalyticsEntity>.AnyOf(matchers);
    }
}
