/*
 * Creates new quest entities. It wakes when TimeToNextQuest changes, when a new quest is forced,
 * or when a quest entity loses its Quest component. Nothing is created on the first run or when
 * the slots are full. Without a forced request it also waits until the cooldown reaches zero.
 * Until the starting quests are finished, quests are handed out from the config's starting list in
 * order, and progress is stored in StartingQuestsProgress. After that a random quest tier is
 * chosen from the config's pool, leaving out quests already active and the last rerolled one. Each
 * created entity gets zero progress, the current claimed time, the tier's questId, a rolled goal
 * and generated parameters. The forced flag is cleared after each creation.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using Zalvevex.Combat;
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;
using Zenject;

namespace Zalvevex.Quests
{
    public class GetQuestSystem : MultiReactiveSystem<MetaEntity, Contexts>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _questsGroup;
        [Inject] private QuestsConfig _questsConfig;
        [Inject] private readonly FirstRunService _firstRunService;

        public GetQuestSystem(Contexts contexts) : base(contexts)
        {
            _contexts = contexts;
            // This group holds every entity with a Quest component, complete or not, and is used
            // both for counting slots and for duplicate checks.
            _questsGroup = _contexts.meta.GetGroup(MetaMatcher.Quest);
        }

        protected override ICollector[] GetTrigger(Contexts contexts)
        {
            return new ICollector[] { contexts.meta.CreateCollector(MetaMatcher.TimeToNextQuest),
                                      contexts.meta.CreateCollector(MetaMatcher.NewQuestForced),
                                      contexts.meta.CreateCollector(MetaMatcher.Quest.Removed()) };
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Every trigger only starts a check, and Execute reads the global state itself, so no
            // entity is filtered out.
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            if (_firstRunService.IsFirstRun)
            {
                return;
            }

            if (HasMaximumQuests())
            {
                return;
            }

            // The forced flag is read once here so the same value is used for the gate below and
            // for the new entity.
            bool forced = IsNewQuestForced();

            if (!forced &&
                !CanGetQuest())
            {
                return;
            }

            Quest newQuest = null;
            int questId = -1;

            if (!_contexts.meta.hasFinishedStartingQuests.value)
            {
                int currentQuestIndex = _contexts.meta.startingQuestsProgress.value;
                // The index advances only when a starting quest is handed out, so each starting
                // quest is given once, in list order.
                if (currentQuestIndex < _questsConfig.startingQuests.Count)
                {
                    QuestWithId questWithId = _questsConfig.startingQuests[currentQuestIndex];
                    newQuest = questWithId.quest;
                    questId = questWithId.id;
                    _contexts.meta.ReplaceStartingQuestsProgress(currentQuestIndex + 1);
                }
            }
            else
            {
                QuestSettingsPair newQuestPair = GetRandomQuest();
                // questId is the tier's id, which is stored later as QuestTier and used to roll
                // the goal.
                questId = newQuestPair.settings.questId;
                newQuest = newQuestPair.quest;
            }


            CreateNewQuestEntity(newQuest, forced, questId);

            // The flag is cleared after creation, so one forced request produces at most one
            // quest.
            _contexts.meta.isNewQuestForced = false;
        }

        private void CreateNewQuestEntity(Quest newQuest, bool forced, int questId)
        {
            var entity = _contexts.meta.CreateEntity();
            entity.AddQuest(forced);
            entity.AddQuestAsset(newQuest);
            entity.AddProgress(0);
            entity.AddClaimedTime(UnbiasedTime.Instance.Now());
            entity.AddQuestTier(questId);
            // The goal and the parameters both come from the chosen tier through its questId.
            entity.AddQuestGoal(newQuest.GetRandomGoal(questId));
            entity.AddQuestParameters(newQuest.GenerateQuestParameters(questId));
        }

        private QuestSettingsPair GetRandomQuest()
        {
            // Groups candidates by the runtime type of the quest, so several assets of one quest
            // class share a single bucket.
            var availableQuests = new Dictionary<System.Type, List<QuestSettingsPair>>();
            foreach (var quest in _questsConfig.quests)
            {
                if (ContainsEntityWithQuest(quest) || IsLastRerolledQuest(quest))
                {
                    continue;
                }

                var tierSettingsArray = quest.GetTierSettings();
                foreach (var tierSettings in tierSettingsArray)
                {
                    // Only tiers that are available at the current meta level are considered.
                    if (tierSettings.IsAvailable((int)_contexts.meta.metaLevel.value))
                    {
                        var currentType = quest.GetType();
                        if (availableQuests.ContainsKey(currentType))
                        {
                            var settingsArray = availableQuests[currentType][0].settings;
                            // Each bucket keeps only the tiers with the highest minPlayerLevel
                            // seen so far, and ties are appended. With tiers at minPlayerLevel 1,
                            // 5, 5 and 10 and meta level 6, the level-1 tier is replaced by the
                            // first level-5 tier, the second level-5 tier is added, and the
                            // level-10 tier is unavailable, which leaves two candidates.
                            if (tierSettings.minPlayerLevel > settingsArray.minPlayerLevel)
                            {
                                availableQuests.Remove(currentType);
                                availableQuests.Add(currentType, new List<QuestSettingsPair>());
                                availableQuests[currentType].Add(new QuestSettingsPair(quest, tierSettings));
                            }
                            else if (tierSettings.minPlayerLevel == settingsArray.minPlayerLevel)
                            {
                                availableQuests[currentType].Add(new QuestSettingsPair(quest, tierSettings));
                            }
                        }
                        else
                        {
                            availableQuests.Add(currentType, new List<QuestSettingsPair>());
                            availableQuests[currentType].Add(new QuestSettingsPair(quest, tierSettings));
                        }
                    }
                }
            }

            List<QuestSettingsPair> availableQuestSettinPairs = new List<QuestSettingsPair>();
            // The buckets are flattened before the draw, so a type with more tied tiers gets
            // proportionally more chances.
            foreach (var item in availableQuests.Values)
            {
                foreach(var settingsPair in item)
                {
                    availableQuestSettinPairs.Add(settingsPair);
                }
            }
            // The upper bound of the integer Random.Range is exclusive, so every candidate can be
            // drawn.
            return availableQuestSettinPairs[Random.Range(0, availableQuestSettinPairs.Count)];
        }

        private bool IsLastRerolledQuest(Quest quest)
        {
            // Compares asset references, so only that exact asset is skipped.
            return _contexts.meta.hasLastRerolledQuest && _contexts.meta.lastRerolledQuest.value == quest;
        }

        private bool ContainsEntityWithQuest(Quest quest)
        {
            foreach (var entity in _questsGroup)
            {
                // Matches by asset name, so a quest whose asset is already active is never offered
                // twice.
                if (entity.questAsset.asset.name == quest.name)
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasMaximumQuests()
        {
            // Complete quests still count toward the cap until their Quest component is gone.
            return _questsGroup.count >= _questsConfig.maxActiveQuests;
        }

        private bool IsNewQuestForced()
        {
            return _contexts.meta.isNewQuestForced;
        }

        private bool CanGetQuest()
        {
            // The cooldown has passed when the remaining time is at or below zero.
            return _contexts.meta.timeToNextQuest.value <= 0.0f || _contexts.meta.isNewQuestForced;
        }
    }
}
