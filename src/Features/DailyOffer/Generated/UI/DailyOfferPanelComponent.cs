/*
 * Keeps one IDailyOfferPanel on a UiEntity, wrapped in a DailyOfferPanelComponent at the
 * DailyOfferPanel index, and offers a typed read, a presence test, and add, replace and remove
 * calls.
 */
using Entitas;

public partial class UiEntity {

    /// <summary>
    /// Reading when the component is absent fails inside GetComponent, so check hasDailyOfferPanel
    /// first.
    /// </summary>
    public Zalvevex.DailyOffer.DailyOfferPanelComponent dailyOfferPanel { get { return (Zalvevex.DailyOffer.DailyOfferPanelComponent)GetComponent(UiComponentsLookup.DailyOfferPanel); } }
    public bool hasDailyOfferPanel { get { return HasComponent(UiComponentsLookup.DailyOfferPanel); } }

    public void AddDailyOfferPanel(Zalvevex.DailyOffer.IDailyOfferPanel newInstance) {
        var index = UiComponentsLookup.DailyOfferPanel;
        var component = CreateComponent<Zalvevex.DailyOffer.DailyOfferPanelComponent>(index);
        component.instance = newInstance;
        // The add raises the entity's component-added event, which groups built on the
        // DailyOfferPanel matcher react to.
        AddComponent(index, component);
    }

    public void ReplaceDailyOfferPanel(Zalvevex.DailyOffer.IDailyOfferPanel newInstance) {
        var index = UiComponentsLookup.DailyOfferPanel;
        var component = CreateComponent<Zalvevex.DailyOffer.DailyOfferPanelComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveDailyOfferPanel() {
        RemoveComponent(UiComponentsLookup.DailyOfferPanel);
    }
}
