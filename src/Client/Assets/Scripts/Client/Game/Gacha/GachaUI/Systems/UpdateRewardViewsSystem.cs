/*
 * When the gacha state becomes RewardReady and a reward is attached, every registered reward view
 * is shown the reward's skin and its new flag.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Gacha.Ui {
public class UpdateRewardViewsSystem : ReactiveSystem<MetaEntity> {
    private readonly IGroup<UiEntity> _gachaRewardViews;

    public UpdateRewardViewsSystem(Contexts contexts) : base(contexts.meta) {
        _gachaRewardViews = contexts.ui.GetGroup(UiMatcher.GachaRewardView);
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.GachaState);
    }

    protected override bool Filter(MetaEntity entity) {
        // DrawGachaSystem adds the reward just after replacing the state. Filter runs at execution
        // time, so both are present by then.
        return entity.hasGachaState && entity.gachaState.value == GachaState.RewardReady && entity.hasGachaReward;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (var view in _gachaRewardViews) {
            var reward = entities.SingleEntity().gachaReward;
            view.gachaRewardView.instance.ShowSkinReward(reward.skin, reward.isNew);
        }
    }
}
}
