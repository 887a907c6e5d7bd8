/*
 * Gives typed access on analytics entities to the TDSession component: an isStart flag plus
 * success and error callbacks. Add and Replace set all three fields on a pooled component. Add
 * fails in Entitas if the component is present, while Replace also covers the case where it is
 * absent.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {

    public Zalvevex.Analytics.TreasureData.TDSessionComponent tDSession { get { return (Zalvevex.Analytics.TreasureData.TDSessionComponent)GetComponent(AnalyticsComponentsLookup.TDSession); } }
    public bool hasTDSession { get { return HasComponent(AnalyticsComponentsLookup.TDSession); } }

    public void AddTDSession(bool newIsStart, TD.TdCommons.OnSuccess newOnSuccess, TD.TdCommons.OnError newOnError) {
        var index = AnalyticsComponentsLookup.TDSession;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDSessionComponent>(index);
        component.isStart = newIsStart;
        component.onSuccess = newOnSuccess;
        component.onError = newOnError;
        AddComponent(index, component);
    }

    /// <summary>
    /// Nothing is carried over from the current component, so pass both callbacks again or they are
    /// replaced by whatever is given.
    /// </summary>
    public void ReplaceTDSession(bool newIsStart, TD.TdCommons.OnSuccess newOnSuccess, TD.TdCommons.OnError newOnError) {
        var index = AnalyticsComponentsLookup.TDSession;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDSessionComponent>(index);
        component.isStart = newIsStart;
        component.onSuccess = newOnSuccess;
        component.onError = newOnError;
        ReplaceComponent(index, component);
    }

    public void RemoveTDSession() {
        RemoveComponent(AnalyticsComponentsLookup.TDSession);
    }
}
