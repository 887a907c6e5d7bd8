/*
 * Each time MainMenu is entered, the current gacha readiness is pushed to every registered
 * readiness view.
 */
using Entitas;

namespace Zalvevex.Gacha.Ui {
public class InitGachaViewsSystem : EnterGameStateSystem {
    private readonly IGroup<UiEntity> _gachaReadyViews;

    public InitGachaViewsSystem(Contexts contexts) : base(contexts, GameState.MainMenu) {
        _gachaReadyViews = contexts.ui.GetGroup(UiMatcher.GachaReadyView);
        _contexts = contexts;
    }

    protected override void OnEnter(GameState previous) {
        foreach (var view in _gachaReadyViews) {
            // This needs the unique gacha state, which SetInitialGachaStateSystem creates during
            // initialization.
            view.gachaReadyView.instance.UpdateView(_contexts.meta.gachaState.value == GachaState.Ready);
        }
    }
}
}
