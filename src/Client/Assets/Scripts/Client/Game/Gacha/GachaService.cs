/*
 * Decides gacha readiness from whether the player can afford the configured price. The result is
 * stored in the unique meta gacha state.
 */
using Zalvevex.Inventory.Currency;
using Zenject;

namespace Zalvevex.Gacha {
public class GachaService {
    [Inject] private readonly Contexts _contexts;
    [Inject] private readonly GachaConfig _gachaConfig;
    [Inject] private readonly CurrencyService _currencyService;

    public void SetGachaReadyState() {
        var isEnough = _currencyService.IsAffordable(_gachaConfig.gachaShopItem.price.value);
        var state = isEnough ? GachaState.Ready : GachaState.NotReady;

        // An unchanged value is skipped so that reactive systems collecting GachaState are not
        // triggered again.
        if (!_contexts.meta.hasGachaState || _contexts.meta.gachaState.value != state)
            _contexts.meta.ReplaceGachaState(state);
    }

    public GachaState CurrentState => _contexts.meta.gachaState.value;
}
}
