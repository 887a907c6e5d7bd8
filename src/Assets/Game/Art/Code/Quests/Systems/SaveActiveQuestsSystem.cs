/*
 * Whenever an entity gains or loses the full set of quest, quest-asset, progress and claimed-time
 * components, every entity in the Quest group is serialized with Unity's JsonUtility and written
 * to storage under a single key.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class SaveActiveQuestsSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _questsGroup;

        [Zenject.Inject]
        private IStorageService _storageService;

        public SaveActiveQuestsSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _questsGroup = _contexts.meta.GetGroup(MetaMatcher.Quest);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // AddedOrRemoved means losing any of the four components also triggers a save, so a
            // dropped quest leaves the stored list.
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.QuestAsset, MetaMatcher.Progress, MetaMatcher.ClaimedTime).AddedOrRemoved());
        }

        protected override bool Filter(MetaEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The whole group is saved, not just the collected entities, so each write replaces
            // the previous list.
            MetaEntity[] ents = _questsGroup.GetEntities();

            _storageService.SetString("tbs.meta.activeQuests", JsonUtility.ToJson(new QuestSaveDataContainer(ents)));
        }
    }
}
