/*
 * Gives typed access on analytics entities to the TDEvent component: a dictionary of event values
 * plus success and error callbacks. Add and Replace each take a component from the pool for this
 * index, set all three fields and then attach it. The tDEvent getter casts the stored component
 * back from the same index.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {

    public Zalvevex.Analytics.TreasureData.TDEventComponent tDEvent { get { return (Zalvevex.Analytics.TreasureData.TDEventComponent)GetComponent(AnalyticsComponentsLookup.TDEvent); } }
    public bool hasTDEvent { get { return HasComponent(AnalyticsComponentsLookup.TDEvent); } }

    public void AddTDEvent(System.Collections.Generic.Dictionary<string, object> newValue, TD.TdCommons.OnSuccess newOnSuccess, TD.TdCommons.OnError newOnError) {
        var index = AnalyticsComponentsLookup.TDEvent;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDEventComponent>(index);
        // The dictionary is stored by reference, so later changes the caller makes to it are seen
        // through tDEvent.value.
        component.value = newValue;
        component.onSuccess = newOnSuccess;
        component.onError = newOnError;
        AddComponent(index, component);
    }

    public void ReplaceTDEvent(System.Collections.Generic.Dictionary<string, object> newValue, TD.TdCommons.OnSuccess newOnSuccess, TD.TdCommons.OnError newOnError) {
        var index = AnalyticsComponentsLookup.TDEvent;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDEventComponent>(index);
        component.value = newValue;
        component.onSuccess = newOnSuccess;
        component.onError = newOnError;
        ReplaceComponent(index, component);
    }

    public void RemoveTDEvent() {
        RemoveComponent(AnalyticsComponentsLookup.TDEvent);
    }
}
