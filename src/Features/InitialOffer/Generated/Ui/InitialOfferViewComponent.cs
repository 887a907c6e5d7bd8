/*
 * Holds an IInitialOfferView on a UiEntity inside an InitialOfferViewComponent at the
 * InitialOfferView index, with a typed getter, a presence check and add, replace and remove calls.
 */
using Entitas;

public partial class UiEntity {

    /// <summary>
    /// The cast needs the slot to hold an InitialOfferViewComponent, which is the type listed at
    /// index 10 in componentTypes.
    /// </summary>
    public Zalvevex.InitialOffer.InitialOfferViewComponent initialOfferView { get { return (Zalvevex.InitialOffer.InitialOfferViewComponent)GetComponent(UiComponentsLookup.InitialOfferView); } }
    public bool hasInitialOfferView { get { return HasComponent(UiComponentsLookup.InitialOfferView); } }

    public void AddInitialOfferView(Zalvevex.InitialOffer.IInitialOfferView newInstance) {
        var index = UiComponentsLookup.InitialOfferView;
        var component = CreateComponent<Zalvevex.InitialOffer.InitialOfferViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceInitialOfferView(Zalvevex.InitialOffer.IInitialOfferView newInstance) {
        var index = UiComponentsLookup.InitialOfferView;
        var component = CreateComponent<Zalvevex.InitialOffer.InitialOfferViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The entity stays alive; only this slot is emptied.
    /// </summary>
    public void RemoveInitialOfferView() {
        RemoveComponent(UiComponentsLookup.InitialOfferView);
    }
}
