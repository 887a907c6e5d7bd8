/*
 * Manages ReviveModalView as a unique component of the Ui context, held by at most one entity that
 * is found through the ReviveModalView group. SetReviveModalView creates that entity and refuses a
 * second one, ReplaceReviveModalView updates it or creates it when absent, and
 * RemoveReviveModalView destroys the whole entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class UiContext {

    public  UiEntity reviveModalViewEntity { get { return GetGroup(UiMatcher.ReviveModalView).GetSingleEntity(); } }
    /// <summary>
    /// Reads through reviveModalViewEntity, so the entity must exist; check hasReviveModalView
    /// first.
    /// </summary>
    public Zalvevex.Revive.ReviveModalViewComponent reviveModalView { get { return reviveModalViewEntity.reviveModalView; } }
    public bool hasReviveModalView { get { return reviveModalViewEntity != null; } }

    public UiEntity SetReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
        if (hasReviveModalView) {
            throw new EntitasException("Could not set ReviveModalView!\n" + this + " already has an entity with Zalvevex.Revive.ReviveModalViewComponent!",
                "You should check if the context already has a reviveModalViewEntity before setting it or use context.ReplaceReviveModalView().");
        }
        var entity = CreateEntity();
        entity.AddReviveModalView(newView);
        return entity;
    }

    public void ReplaceReviveModalView(Zalvevex.Revive.ReviveModalView newView) {
        var entity = reviveModalViewEntity;
        if (entity == null) {
            entity = SetReviveModalView(newView);
        } else {
            entity.ReplaceReviveModalView(newView);
        }
    }

    public void RemoveReviveModalView() {
        reviveModalViewEntity.Destroy();
    }
}
