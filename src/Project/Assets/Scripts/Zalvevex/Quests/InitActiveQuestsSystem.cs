/*
 * Restores active quests at startup. It reads a JSON string from storage, deserializes it into a
 * QuestSaveDataContainer and creates one meta entity for each saved quest whose asset name is
 * found in the quests config. Each entity gets the saved progress, tier, goal and parameters, plus
 * the claimed time when one was saved.
 */
using System;
using Entitas;
using JetBrains.Annotations;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Quests
{
    public class InitActiveQuestsSystem : IInitializeSystem
    {
        private Contexts _contexts;
        
        [Inject]
        private IStorageService _storageService;
        
        [Inject]
        private QuestsConfig _questsConfig;
        
        public InitActiveQuestsSystem(Contexts contexts)
        {
            _contexts = contexts;
        }
        
        public void Initialize()
        {
            var questsString = _storageService.GetString("tbs.meta.activeQuests");
            // With no saved string, no quests are restored and no entities are created.
            if (string.IsNullOrEmpty(questsString))
            {
                return;
            }

            QuestSaveDataContainer questSaves = null;
            // Malformed JSON is logged inside the helper and leaves questSaves null, which ends
            // initialization below.
            TryToDeserializeQuestSaves(out questSaves, questsString);

            if (questSaves == null)
            {
                return;
            }
            
            foreach(var quest in questSaves.savedQuests)
            {
                var questAsset  = _questsConfig.quests.Find(q => q.name == quest.questAssetName);
                // Saved quests whose asset name matches no configured quest are dropped without
                // any log.
                if (questAsset == null)
                {
                    continue;
                }
                
                CreateQuestEntity(questAsset, quest);
            }
        }

        private void TryToDeserializeQuestSaves(out QuestSaveDataContainer questSaves, string questsString)
        {
            questSaves = null;
            try
            {
                questSaves = UnityEngine.JsonUtility.FromJson<QuestSaveDataContainer>(questsString);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log(e);
            }
        }

        private void CreateQuestEntity(Quest questAsset, QuestSaveData quest)
        {
            var questEntity = _contexts.meta.CreateEntity();
            questEntity.AddQuest(false);
            questEntity.AddQuestAsset(questAsset);
            questEntity.AddProgress(quest.progress);

            // Claimed time is optional. The component is added only when the saved value is
            // present, so a restored quest entity may lack ClaimedTime.
            if (quest.ClaimedTime() != null)
            {
                questEntity.AddClaimedTime(quest.ClaimedTime().Value);
            }
            
            questEntity.AddQuestTier(quest.tier);
            questEntity.AddQuestGoal(quest.goal);
            questEntity.AddQuestParameters(quest.parameters);
        }
    }
}
