/*
 * Doubles the quest currency and experience totals in the analytics context when a quest reward
 * double is added on the meta context. The doubling runs once per batch, however many matching
 * entities were collected. For example, totals of 150 SC and 40 XP become 300 and 80. The
 * completed quest list is passed through unchanged.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Analytics.TreasureData
{
	public class ApplyDoubleQuestSystem : ReactiveSystem<MetaEntity>
	{
		private readonly Contexts _contexts;

		public ApplyDoubleQuestSystem(Contexts contexts) : base(contexts.meta)
		{
			this._contexts = contexts;
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			return context.CreateCollector(MetaMatcher.DoubleAdSCReward);
		}

		protected override bool Filter(MetaEntity entity)
		{
			return entity.hasDoubleAdSCReward && entity.doubleAdSCReward.isQuest;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			TDQuestDataComponent tDQuestData = this._contexts.analytics.tDQuestData;
			int questSc = tDQuestData.questSc * 2;
			int questXp = tDQuestData.questXp * 2;
			List<string> questsCompleted = tDQuestData.questsCompleted;
			this._contexts.analytics.ReplaceTDQuestData(questSc, questXp, questsCompleted);
		}
	}
}
