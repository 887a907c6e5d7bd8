/*
 * Lets a UiEntity register an IShowGachaWindowListener, stored in the listener field of a
 * ShowGachaWindowListenerComponent at the ShowGachaWindowListener index. The entity holds at most
 * one such listener at a time, since the slot holds a single component.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Gacha.Ui.ShowGachaWindowListenerComponent showGachaWindowListener { get { return (Zalvevex.Gacha.Ui.ShowGachaWindowListenerComponent)GetComponent(UiComponentsLookup.ShowGachaWindowListener); } }
    public bool hasShowGachaWindowListener { get { return HasComponent(UiComponentsLookup.ShowGachaWindowListener); } }

    public void AddShowGachaWindowListener(Zalvevex.Gacha.Ui.IShowGachaWindowListener newListener) {
        var index = UiComponentsLookup.ShowGachaWindowListener;
        var component = CreateComponent<Zalvevex.Gacha.Ui.ShowGachaWindowListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a different listener; the old component leaves the slot, and the entity still has a
    /// single listener.
    /// </summary>
    public void ReplaceShowGachaWindowListener(Zalvevex.Gacha.Ui.IShowGachaWindowListener newListener) {
        var index = UiComponentsLookup.ShowGachaWindowListener;
        var component = CreateComponent<Zalvevex.Gacha.Ui.ShowGachaWindowListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveShowGachaWindowListener() {
        RemoveComponent(UiComponentsLookup.ShowGachaWindowListener);
    }
}
