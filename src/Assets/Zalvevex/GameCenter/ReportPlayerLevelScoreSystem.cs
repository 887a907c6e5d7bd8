/*
 * Reacts to MetaLevel changes on meta entities and reports the level as the "Player Level"
 * leaderboard score through GameCenterManager, which stores the value and forwards it only when
 * the user is authenticated.
 */
using System.Collections.Generic;
using Code.Game_Center;
using Zalvevex;
using Zenject;

namespace Zalvevex.GameCenter
{

	using Entitas;
	using UnityEngine.SocialPlatforms;
	
	public class ReportPlayerLevelScoreSystem : ReactiveSystem<MetaEntity>
	{
		[Inject] private readonly GameCenterManager _gameCenterManager;

		public ReportPlayerLevelScoreSystem(Contexts contexts) : base(contexts.meta)
		{
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			return context.CreateCollector(MetaMatcher.MetaLevel);
		}

		protected override bool Filter(MetaEntity entity)
		{
			// The component can be removed between collection and execution, so entities without
			// it are dropped here.
			return entity.hasMetaLevel;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			// Only the first collected entity is reported, so if several meta entities change
			// level at once, the rest are not sent.
			_gameCenterManager.RequestReportScore(entities[0].metaLevel.value, "Player Level");
		}
	}
}
