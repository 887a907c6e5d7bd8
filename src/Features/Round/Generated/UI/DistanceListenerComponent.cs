/*
 * Keeps one IDistanceListener on a UiEntity inside a DistanceListenerComponent at the
 * DistanceListener index, which is slot 15, the last in the lookup table.
 */
using Entitas;

public partial class UiEntity {

    /// <summary>
    /// Check hasDistanceListener first, because reading an empty slot fails in GetComponent.
    /// </summary>
    public Zalvevex.Round.DistanceListenerComponent distanceListener { get { return (Zalvevex.Round.DistanceListenerComponent)GetComponent(UiComponentsLookup.DistanceListener); } }
    public bool hasDistanceListener { get { return HasComponent(UiComponentsLookup.DistanceListener); } }

    public void AddDistanceListener(Zalvevex.Round.IDistanceListener newInstance) {
        var index = UiComponentsLookup.DistanceListener;
        var component = CreateComponent<Zalvevex.Round.DistanceListenerComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changing listeners goes through replace, because a second AddDistanceListener on the same
    /// entity is an error.
    /// </summary>
    public void ReplaceDistanceListener(Zalvevex.Round.IDistanceListener newInstance) {
        var index = UiComponentsLookup.DistanceListener;
        var component = CreateComponent<Zalvevex.Round.DistanceListenerComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveDistanceListener() {
        RemoveComponent(UiComponentsLookup.DistanceListener);
    }
}
