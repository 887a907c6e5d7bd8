/*
 * Adds the rewards and names of newly completed quests to the running quest totals in the
 * analytics context. Each quest's reward is looked up for its tier and summed. For example,
 * starting from 100 SC and 20 XP, two quests paying 50/10 and 30/5 give 180 SC and 35 XP.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Quests;

namespace Zalvevex.Analytics.TreasureData
{
	public class CollectQuestDataSystem : ReactiveSystem<MetaEntity>
	{
		private readonly Contexts _contexts;

		public CollectQuestDataSystem(Contexts contexts) : base(contexts.meta)
		{
			this._contexts = contexts;
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			return context.CreateCollector(MetaMatcher.CompleteQuest);
		}

		protected override bool Filter(MetaEntity entity)
		{
			return entity.flagCompleteQuest;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			TDQuestDataComponent tDQuestData = this._contexts.analytics.tDQuestData;
			int num = tDQuestData.questSc;
			int num2 = tDQuestData.questXp;
			List<string> list = tDQuestData.questsCompleted;
			foreach (MetaEntity metaEntity in entities)
			{
				int value = metaEntity.questTier.value;
				QuestReward reward = metaEntity.questAsset.asset.GetReward(value);
				num += reward.gold;
				num2 += reward.experience;
				// The existing list is appended in place, then handed back through the replace
				// call together with the new totals.
				list.Add(metaEntity.questAsset.asset.name);
			}
			this._contexts.analytics.ReplaceTDQuestData(num, num2, list);
		}
	}
}
