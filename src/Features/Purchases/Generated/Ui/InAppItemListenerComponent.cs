/*
 * Stores an IInAppItemListener on a UiEntity in the instance field of an
 * InAppItemListenerComponent at the InAppItemListener index, with a typed read, a presence test,
 * and add, replace and remove calls.
 */
using Entitas;

public partial class UiEntity {

    public Zalvevex.Purchases.InAppItemListenerComponent inAppItemListener { get { return (Zalvevex.Purchases.InAppItemListenerComponent)GetComponent(UiComponentsLookup.InAppItemListener); } }
    public bool hasInAppItemListener { get { return HasComponent(UiComponentsLookup.InAppItemListener); } }

    public void AddInAppItemListener(Zalvevex.Purchases.IInAppItemListener newInstance) {
        var index = UiComponentsLookup.InAppItemListener;
        var component = CreateComponent<Zalvevex.Purchases.InAppItemListenerComponent>(index);
        component.instance = newInstance;
        // Adding raises the entity's component-added event, so groups built on the
        // InAppItemListener matcher pick up the entity at this point.
        AddComponent(index, component);
    }

    public void ReplaceInAppItemListener(Zalvevex.Purchases.IInAppItemListener newInstance) {
        var index = UiComponentsLookup.InAppItemListener;
        var component = CreateComponent<Zalvevex.Purchases.InAppItemListenerComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveInAppItemListener() {
        RemoveComponent(UiComponentsLookup.InAppItemListener);
    }
}
