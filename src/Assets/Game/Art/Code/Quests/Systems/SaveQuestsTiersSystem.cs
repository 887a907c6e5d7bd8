/*
 * When an entity's quest tier is added or replaced, the tiers of every entity in the QuestTier
 * group are wrapped in a PlayerQuestsTiers object, serialized to JSON and stored under one key,
 * and the meta save-request flag is set.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class SaveQuestsTiersSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _questsTiersGroup;

        [Zenject.Inject]
        private IStorageService _storageService;

        public SaveQuestsTiersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _questsTiersGroup = _contexts.meta.GetGroup(MetaMatcher.QuestTier);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // The default collector event is Added, so removing a tier does not trigger a save.
            return context.CreateCollector(MetaMatcher.QuestTier);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasQuestTier;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The whole group is serialized, so one changed tier rewrites the full stored tier
            // list.
            _storageService.SetString(
                "tbs.meta.playerQuestsTiers",
                 JsonUtility.ToJson(new PlayerQuestsTiers(_questsTiersGroup.GetEntities()))
             );

            _contexts.meta.flagSaveRequest = true;
        }
    }
}
