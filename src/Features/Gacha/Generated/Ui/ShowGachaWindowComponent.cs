/*
 * Turns the ShowGachaWindow flag on or off for a UiEntity; the flag component carries no data, so
 * its presence alone is the state.
 */
using Entitas;

public partial class UiEntity {

    /// <summary>
    /// Shared fallback instance used when the slot's pool is empty, so turning the flag on needs no
    /// new allocation.
    /// </summary>
    static readonly Zalvevex.Gacha.Ui.ShowGachaWindowComponent showGachaWindowComponent = new Zalvevex.Gacha.Ui.ShowGachaWindowComponent();

    public bool isShowGachaWindow {
        get { return HasComponent(UiComponentsLookup.ShowGachaWindow); }
        set {
            if (value != isShowGachaWindow) {
                var index = UiComponentsLookup.ShowGachaWindow;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showGachaWindowComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
