/*
 * On every gacha state change, each registered readiness view is enabled only if the new state is
 * Ready.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.Currency;
using Zenject;

namespace Zalvevex.Gacha {
public class UpdateGachaViewsSystem : ReactiveSystem<MetaEntity> {
    [Inject] private readonly GachaConfig _gachaConfig;
    [Inject] private readonly CurrencyService _currencyService;
    private readonly Contexts _contexts;
    private readonly IGroup<UiEntity> _gachaReadyViews;

    public UpdateGachaViewsSystem(Contexts contexts) : base(contexts.meta) {
        _contexts = contexts;
        _gachaReadyViews = _contexts.ui.GetGroup(UiMatcher.GachaReadyView);
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.GachaState);
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasGachaState;
    }

    protected override void Execute(List<MetaEntity> entities) {
        // SingleEntity holds here because GachaState is unique.
        var entity = entities.SingleEntity();
        // Every other state passes false. NotReady, ClaimRequested and RewardReady all make
        // readiness buttons non-interactable, including during a draw.
        RefreshGachaViews(entity.gachaState.value == GachaState.Ready);
    }

    private void RefreshGachaViews(bool isReady) {
        foreach (var entity in _gachaReadyViews) {
            entity.gachaReadyView.instance.UpdateView(isReady);
        }
    }
}
}
