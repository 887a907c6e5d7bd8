/*
 * When the gacha state becomes ClaimRequested, a random skin is unlocked through SkinsService and
 * stored as the reward, with the state set to RewardReady.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using Zenject;

namespace Zalvevex.Gacha {
public class DrawGachaSystem : ReactiveSystem<MetaEntity> {
    [Inject] private readonly GachaConfig _gachaConfig;
    [Inject] private readonly SkinsService _skinsService;
    [Inject] private readonly CurrencyService _currencyService;
    private readonly Contexts _contexts;

    public DrawGachaSystem(Contexts contexts) : base(contexts.meta) {
        _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.GachaState);
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasGachaState && entity.gachaState.value == GachaState.ClaimRequested;
    }

    protected override void Execute(List<MetaEntity> entities) {
        // Replacing the state with RewardReady re-triggers this collector, but that change fails
        // the ClaimRequested filter, so no second draw happens.
        var isNew = false;
        var skin = _skinsService.UnlockRandomSkin(out isNew);
        SetPickedReward(skin, isNew);
    }

    private void SetPickedReward(PlayerSkin skin, bool isNew) {
        // The state is replaced before the reward is added. Reward views still see both, because
        // reactive filters run at execution time.
        _contexts.meta.ReplaceGachaState(GachaState.RewardReady);
        _contexts.meta.gachaStateEntity.ReplaceGachaReward(skin, isNew);
    }
}
}
