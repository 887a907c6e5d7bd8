/*
 * When the unique ShowGachaWindow flag is set in the UI context, ShowGachaWindow is called on
 * every registered listener and the flag is then cleared.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Gacha.Ui {
public class NotifyShowGachaWindowListenersSystem : ReactiveSystem<UiEntity> {
    private Contexts _contexts;
    private IGroup<UiEntity> _showGachaWindowListeners;

    public NotifyShowGachaWindowListenersSystem(Contexts contexts) : base(contexts.ui) {
        _contexts = contexts;
        _showGachaWindowListeners = _contexts.ui.GetGroup(UiMatcher.ShowGachaWindowListener);
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.ShowGachaWindow);
    }

    protected override bool Filter(UiEntity entity) => entity.isShowGachaWindow;

    protected override void Execute(List<UiEntity> entities) {
        foreach (var entity in _showGachaWindowListeners) {
            entity.showGachaWindowListener.listener.ShowGachaWindow();
        }

        // Clearing the flag lets a later set trigger the collector again. Only entities[0] is
        // cleared, which is enough because the flag is unique.
        entities[0].isShowGachaWindow = false;
    }
}
}
