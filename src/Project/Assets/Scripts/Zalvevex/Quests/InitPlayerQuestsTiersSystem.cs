/*
 * Builds one meta entity per configured quest at startup, pairing the quest's asset with the tier
 * restored from storage. The stored string is parsed as JSON into saved tiers, and each quest's
 * tier is looked up by asset name. Quests without a saved entry start at tier 0.
 */
using Entitas;
using RSG;
using Zalvevex.Common;
using Zalvevex.Sequences;
using UnityEngine;
using Zenject;

namespace Zalvevex.Quests
{
    public class InitQuestsTiersSystem : IInitializeSystem
    {
        private Contexts _contexts;
        
        [Inject]
        private IStorageService _storageService;
        
        [Inject]
        private QuestsConfig _questsConfig;
        
        public InitQuestsTiersSystem(Contexts contexts)
        {
            _contexts = contexts;
        }
        
        public void Initialize()
        {
            var questTiersString = _storageService.GetString("tbs.meta.playerQuestsTiers");
            var questTiers = JsonUtility.FromJson<PlayerQuestsTiers>(questTiersString);

            foreach (var quest in _questsConfig.quests)
            {
                var savedTier = GetQuestTier(questTiers, quest);
                CreateEntity(quest, savedTier);
            }
        }

        private static int GetQuestTier(PlayerQuestsTiers questTiers, Quest quest)
        {
            // The null-conditional stops a null parse result from throwing. List.Find returns the
            // first entry whose asset name matches, or null when none does.
            var questTier = questTiers?.questTiers.Find(qt => qt.questAssetName == quest.name);
            return questTier != null ? questTier.tier : 0;
        }

        private void CreateEntity(Quest quest, int tier)
        {
            var questEntity = _contexts.meta.CreateEntity();
            questEntity.AddQuestAsset(_questsConfig.quests.Find(q => q.name == quest.name));
            questEntity.AddQuestTier(tier);
        }
    }
}
