/*
 * After any currency change, gacha affordability is recomputed, but only while the state is Ready
 * or NotReady.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.Currency;
using Zenject;

namespace Zalvevex.Gacha {
public class UpdateStateOnCurrencyChangedSystem : ReactiveSystem<MetaEntity> {
    [Inject] private readonly GachaService _gachaService;
    private readonly Contexts _contexts;

    public UpdateStateOnCurrencyChangedSystem(Contexts contexts) : base(contexts.meta) {
        _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
        context.CreateCollector(MetaMatcher.CurrencyChanged);

    protected override bool Filter(MetaEntity entity) => entity.hasCurrencyChanged;

    protected override void Execute(List<MetaEntity> entities) {
        var state = _contexts.meta.gachaState.value;
        // ClaimRequested and RewardReady are left untouched, so a currency change cannot overwrite
        // a draw in progress.
        if (state == GachaState.Ready || state == GachaState.NotReady)
            _gachaService.SetGachaReadyState();
    }
}
}
