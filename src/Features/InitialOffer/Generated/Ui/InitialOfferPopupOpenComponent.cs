/*
 * Marks a UiEntity as having the initial offer popup open, using a flag component with no data at
 * the InitialOfferPopupOpen index; UiContext.isInitialOfferPopupOpen sets this flag on the entity
 * it creates.
 */
using Entitas;

public partial class UiEntity {

    static readonly Zalvevex.InitialOffer.InitialOfferPopupOpenComponent initialOfferPopupOpenComponent = new Zalvevex.InitialOffer.InitialOfferPopupOpenComponent();

    public bool isInitialOfferPopupOpen {
        get { return HasComponent(UiComponentsLookup.InitialOfferPopupOpen); }
        set {
            // Skipping equal values keeps AddComponent from being called on a slot that is already
            // filled.
            if (value != isInitialOfferPopupOpen) {
                var index = UiComponentsLookup.InitialOfferPopupOpen;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : initialOfferPopupOpenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
