/*
 * Serializable save records for active quests. Each record stores the asset name, progress, tier,
 * goal and parameters. The claimed time is kept as a long file-time value instead of a DateTime,
 * and ClaimedTime converts it back lazily. The container builds one record per quest entity. Every
 * entity passed to it must carry progress, claimedTime, questTier, questGoal and questParameters
 * in addition to questAsset.
 */
using Entitas;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Quests
{
    [Serializable]
    public struct QuestSaveData
    {
        public string questAssetName;
        public int progress;
        public int tier;
        public int goal;
        public string[] parameters;

        /// <summary>
        /// Unity's serializer does not write DateTime, so the claimed time is stored as this long.
        /// </summary>
        [SerializeField]
        private long _savedClaimedTime;

        /// <summary>
        /// This field is private and lacks SerializeField, so it is never serialized. After loading
        /// it is null until ClaimedTime fills it.
        /// </summary>
        private DateTime? _claimedTime;

        public QuestSaveData(string questAssetName, int progress, DateTime claimedTime, int tier, int goal, string[] parameters)
        {
            _claimedTime = null;
            this.questAssetName = questAssetName;
            this.progress = progress;
            this.tier = tier;
            this.goal = goal;
            this.parameters = parameters;
            _savedClaimedTime = claimedTime.ToFileTimeUtc();
        }

        public DateTime? ClaimedTime()
        {
            if (_claimedTime == null)
            {
                // The conversion happens on the first call. Because this is a struct, the cached
                // value stays only on the copy that ran the call.
                _claimedTime = DateTime.FromFileTime(_savedClaimedTime);
            }
            return _claimedTime;
        }
    }

    [Serializable]
    public class QuestSaveDataContainer
    {
        public List<QuestSaveData> savedQuests;

        public QuestSaveDataContainer(MetaEntity[] questEntities)
        {
            savedQuests = new List<QuestSaveData>();
            foreach (var entity in questEntities)
            {
                savedQuests.Add(new QuestSaveData(entity.questAsset.asset.name,
                                entity.progress.value, entity.claimedTime.value,
                                entity.questTier.value, entity.questGoal.value, entity.questParameters.parameters));
            }
        }
    }
}
