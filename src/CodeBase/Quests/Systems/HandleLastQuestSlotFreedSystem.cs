/*
 * Restarts the quest cooldown when a completed quest is destroyed while every slot was full. The
 * entity being destroyed still has its Quest component and is still counted in the group. A count
 * at or above maxActiveQuests therefore means the slots were full before this quest was freed. The
 * next available date becomes now plus claimQuestInterval seconds, or now if the player owns the
 * unlimited quests permanent item.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Quests;
using Zenject;

public class HandleLastQuestSlotFreedSystem : ReactiveSystem<MetaEntity>
{
    private Contexts _contexts;
    private IGroup<MetaEntity> _questsGroup;
    [Inject] private QuestsConfig _questsConfig;

    public HandleLastQuestSlotFreedSystem(Contexts contexts) : base(contexts.meta)
    {
        _questsGroup = contexts.meta.GetGroup(MetaMatcher.Quest);
        _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.CompleteQuest,
                                                         MetaMatcher.Quest,
                                                         MetaMatcher.Destroy));
    }

    protected override bool Filter(MetaEntity entity)
    {
        return entity.hasQuest && entity.flagCompleteQuest && entity.flagDestroy;
    }

    protected override void Execute(List<MetaEntity> entities)
    {
        // With maxActiveQuests 3, three quest entities including the one being destroyed give a
        // count of 3 and set the date. With only two, the date is left unchanged.
        if (_questsGroup.count >= _questsConfig.maxActiveQuests)
        {
            _contexts.meta.ReplaceNextQuestAvailableDate
                (UnbiasedTime.Instance.Now().AddSeconds(HasUnlimitedQuests() ? 0 :
                                                            _questsConfig.claimQuestInterval));
        }
    }

    private bool HasUnlimitedQuests()
    {
        // Owning any entity with that permanent item counts as having it, and then the cooldown
        // added is zero seconds.
        return _contexts.meta.GetEntitiesWithPermanentItem(_questsConfig.unlimitedQuestsItem).Count > 0;
    }
}
