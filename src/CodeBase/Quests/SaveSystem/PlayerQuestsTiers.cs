/*
 * Serializable snapshot of the tier reached for each quest asset. Quests are keyed by asset name,
 * so renaming an asset breaks the link to its saved tier.
 */
using System.Collections.Generic;

namespace Zalvevex.Quests
{
    [System.Serializable]
    public class PlayerQuestsTiers
    {
        public List<QuestTier> questTiers;

        public PlayerQuestsTiers(MetaEntity[] questsTiersEntities)
        {
            questTiers = new List<QuestTier>();
            foreach (var entity in questsTiersEntities)
            {
                // Each entity must have both the questAsset and questTier components. Only the
                // asset's name is stored, not the asset reference.
                questTiers.Add(new QuestTier(entity.questAsset.asset.name, entity.questTier.value));
            }
        }
    }

    [System.Serializable]
    public class QuestTier
    {
        public string questAssetName;
        public int tier;

        public QuestTier(string questAssetName, int tier)
        {
            this.questAssetName = questAssetName;
            this.tier = tier;
        }
    }
}
