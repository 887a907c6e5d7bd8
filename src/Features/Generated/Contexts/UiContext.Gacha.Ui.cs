/*
 * Treats ShowGachaWindow as a context-wide flag held by at most one entity. Reading finds that
 * entity through the ShowGachaWindow group, and setting either creates a fresh flagged entity or
 * destroys the existing one.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class UiContext {

    public  UiEntity showGachaWindowEntity { get { return GetGroup(UiMatcher.ShowGachaWindow).GetSingleEntity(); } }

    public bool isShowGachaWindow {
        get { return showGachaWindowEntity != null; }
        set {
            var entity = showGachaWindowEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isShowGachaWindow = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
