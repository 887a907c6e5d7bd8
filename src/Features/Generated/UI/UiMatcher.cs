/*
 * Supplies a cached single-component matcher for every Ui component, plus AllOf and AnyOf helpers
 * for building combined ones. Each property builds its matcher on first read from the index in
 * UiComponentsLookup, attaches the shared name table so the matcher prints readable names, and
 * stores it in a static field. Later reads return that same object. UiContext looks up groups with
 * these matchers, including the single-entity flags and ReviveModalView.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class UiMatcher {

    /// <summary>
    /// Each backing field stays null until its property is first read, and only that property ever
    /// sets it, so each matcher then lives for the rest of the process.
    /// </summary>
    static IMatcher<UiEntity> _matcherBiomeUnlockedView;
    static IMatcher<UiEntity> _matcherBiomeVisitedView;
    static IMatcher<UiEntity> _matcherBonfireView;
    static IMatcher<UiEntity> _matcherDailyOfferPanel;
    static IMatcher<UiEntity> _matcherDistanceListener;
    static IMatcher<UiEntity> _matcherGachaReadyView;
    static IMatcher<UiEntity> _matcherGachaRewardView;
    static IMatcher<UiEntity> _matcherInAppItemListener;
    static IMatcher<UiEntity> _matcherInitialOfferPopupOpen;
    static IMatcher<UiEntity> _matcherInitialOfferView;
    static IMatcher<UiEntity> _matcherNeutralizeDamageView;
    static IMatcher<UiEntity> _matcherNotificationQuestion;
    static IMatcher<UiEntity> _matcherReviveModalView;
    static IMatcher<UiEntity> _matcherShowGachaWindow;
    static IMatcher<UiEntity> _matcherShowGachaWindowListener;
    static IMatcher<UiEntity> _matcherSkinView;

    /// <summary>
    /// Matches entities whose BiomeUnlockedView slot, index 0, is filled, whatever else they carry.
    /// </summary>
    public static IMatcher<UiEntity> BiomeUnlockedView {
        get {
            if (_matcherBiomeUnlockedView == null) {
                // The cast gives access to componentNames on the concrete matcher type.
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.BiomeUnlockedView);
                // Without the name table, the matcher describes itself by bare indices such as
                // AllOf(0).
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherBiomeUnlockedView = matcher;
            }

            return _matcherBiomeUnlockedView;
        }
    }

    /// <summary>
    /// Index 1; the first read builds the matcher and stores it in _matcherBiomeVisitedView.
    /// </summary>
    public static IMatcher<UiEntity> BiomeVisitedView {
        get {
            if (_matcherBiomeVisitedView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.BiomeVisitedView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherBiomeVisitedView = matcher;
            }

            return _matcherBiomeVisitedView;
        }
    }

    /// <summary>
    /// Selects entities that hold the BonfireView slot, index 2; groups built from it update as
    /// that component is added or removed.
    /// </summary>
    public static IMatcher<UiEntity> BonfireView {
        get {
            if (_matcherBonfireView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.BonfireView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherBonfireView = matcher;
            }

            return _matcherBonfireView;
        }
    }

    /// <summary>
    /// The properties run in alphabetical order, not index order: DailyOfferPanel is index 4, while
    /// the next one, DistanceListener, is 15.
    /// </summary>
    public static IMatcher<UiEntity> DailyOfferPanel {
        get {
            if (_matcherDailyOfferPanel == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.DailyOfferPanel);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherDailyOfferPanel = matcher;
            }

            return _matcherDailyOfferPanel;
        }
    }

    /// <summary>
    /// Index 15, the last slot; the matcher checks only that a DistanceListenerComponent is
    /// present, not which listener it holds.
    /// </summary>
    public static IMatcher<UiEntity> DistanceListener {
        get {
            if (_matcherDistanceListener == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.DistanceListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherDistanceListener = matcher;
            }

            return _matcherDistanceListener;
        }
    }

    /// <summary>
    /// Index 5; it matches entities given a view by calls such as AddGachaReadyView.
    /// </summary>
    public static IMatcher<UiEntity> GachaReadyView {
        get {
            if (_matcherGachaReadyView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.GachaReadyView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherGachaReadyView = matcher;
            }

            return _matcherGachaReadyView;
        }
    }

    /// <summary>
    /// Index 6; the first read builds and stores the matcher, and every later read is a plain field
    /// return.
    /// </summary>
    public static IMatcher<UiEntity> GachaRewardView {
        get {
            if (_matcherGachaRewardView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.GachaRewardView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherGachaRewardView = matcher;
            }

            return _matcherGachaRewardView;
        }
    }

    /// <summary>
    /// Index 13; combine it with other matchers through AllOf or AnyOf below when one slot is not
    /// enough.
    /// </summary>
    public static IMatcher<UiEntity> InAppItemListener {
        get {
            if (_matcherInAppItemListener == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.InAppItemListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherInAppItemListener = matcher;
            }

            return _matcherInAppItemListener;
        }
    }

    /// <summary>
    /// Index 9; UiContext reads this group with GetSingleEntity, which throws if more than one
    /// entity carries the flag.
    /// </summary>
    public static IMatcher<UiEntity> InitialOfferPopupOpen {
        get {
            if (_matcherInitialOfferPopupOpen == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.InitialOfferPopupOpen);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherInitialOfferPopupOpen = matcher;
            }

            return _matcherInitialOfferPopupOpen;
        }
    }

    /// <summary>
    /// Index 10, the view slot next to the popup flag at 9; the two matchers are separate and match
    /// independently.
    /// </summary>
    public static IMatcher<UiEntity> InitialOfferView {
        get {
            if (_matcherInitialOfferView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.InitialOfferView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherInitialOfferView = matcher;
            }

            return _matcherInitialOfferView;
        }
    }

    /// <summary>
    /// Index 3, the slot that AddNeutralizeDamageView fills with an IDamageNeutralizeView.
    /// </summary>
    public static IMatcher<UiEntity> NeutralizeDamageView {
        get {
            if (_matcherNeutralizeDamageView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.NeutralizeDamageView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherNeutralizeDamageView = matcher;
            }

            return _matcherNeutralizeDamageView;
        }
    }

    /// <summary>
    /// Index 12; backs UiContext.isNotificationQuestion, where an empty group means the flag is
    /// off.
    /// </summary>
    public static IMatcher<UiEntity> NotificationQuestion {
        get {
            if (_matcherNotificationQuestion == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.NotificationQuestion);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherNotificationQuestion = matcher;
            }

            return _matcherNotificationQuestion;
        }
    }

    /// <summary>
    /// Index 14; UiContext finds its single revive modal entity through this group.
    /// </summary>
    public static IMatcher<UiEntity> ReviveModalView {
        get {
            if (_matcherReviveModalView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.ReviveModalView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherReviveModalView = matcher;
            }

            return _matcherReviveModalView;
        }
    }

    /// <summary>
    /// Index 7; UiContext.isShowGachaWindow is true exactly when this group holds an entity.
    /// </summary>
    public static IMatcher<UiEntity> ShowGachaWindow {
        get {
            if (_matcherShowGachaWindow == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.ShowGachaWindow);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherShowGachaWindow = matcher;
            }

            return _matcherShowGachaWindow;
        }
    }

    /// <summary>
    /// Index 8; matches any entity that holds a listener, whether or not the flag at 7 is set.
    /// </summary>
    public static IMatcher<UiEntity> ShowGachaWindowListener {
        get {
            if (_matcherShowGachaWindowListener == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.ShowGachaWindowListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherShowGachaWindowListener = matcher;
            }

            return _matcherShowGachaWindowListener;
        }
    }

    /// <summary>
    /// Index 11; built and cached the same way as the properties above.
    /// </summary>
    public static IMatcher<UiEntity> SkinView {
        get {
            if (_matcherSkinView == null) {
                var matcher = (Matcher<UiEntity>)Matcher<UiEntity>.AllOf(UiComponentsLookup.SkinView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherSkinView = matcher;
            }

            return _matcherSkinView;
        }
    }

    /// <summary>
    /// Unlike the cached properties, this builds a new matcher on each call and sets no
    /// componentNames.
    /// </summary>
    public static IAllOfMatcher<UiEntity> AllOf(params int[] indices) {
        return Matcher<UiEntity>.AllOf(indices);
    }

    /// <summary>
    /// Requires the components of every given matcher; for example, AllOf(ShowGachaWindow,
    /// ShowGachaWindowListener) matches entities that fill both slot 7 and slot 8.
    /// </summary>
    public static IAllOfMatcher<UiEntity> AllOf(params IMatcher<UiEntity>[] matchers) {
        return Matcher<UiEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that have at least one of the listed slot indices.
    /// </summary>
    public static IAnyOfMatcher<UiEntity> AnyOf(params int[] indices) {
        return Matcher<UiEntity>.AnyOf(indices);
    }

    /// <summary>
    /// For example, AnyOf(BonfireView, SkinView) matches an entity that holds slot 2, slot 11 or
    /// both.
    /// </summary>
    public static IAnyOfMatcher<UiEntity> AnyOf(params IMatcher<UiEntity>[] matchers) {
        return Matcher<UiEntity>.AnyOf(matchers);
    }
}
