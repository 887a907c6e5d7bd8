/*
 * When the systems initialize, the state is set to Ready or NotReady from the current currency.
 * The same happens again whenever the gacha state is replaced with None.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.Currency;
using Zenject;

namespace Zalvevex.Gacha {
public class SetInitialGachaStateSystem : ReactiveSystem<MetaEntity>, IInitializeSystem {
    [Inject] private readonly GachaService _gachaService;

    public SetInitialGachaStateSystem(Contexts contexts) : base(contexts.meta) { }

    public void Initialize() {
        _gachaService.SetGachaReadyState();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.GachaState);
    }

    protected override bool Filter(MetaEntity entity) {
        // There is no hasGachaState check because this collector gathers entities only when the
        // component is added or replaced.
        return entity.gachaState.value == GachaState.None;
    }

    protected override void Execute(List<MetaEntity> entities) {
        _gachaService.SetGachaReadyState();
    }
}
}
