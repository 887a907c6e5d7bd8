/*
 * Watches MetaLevel changes on meta entities and requests the "Level 2" achievement whenever a
 * collected entity's level is exactly 2.
 */
using System.Collections.Generic;
using Code.Game_Center;
using Zalvevex;
using Zenject;

namespace Zalvevex.GameCenter
{

	using Entitas;
	using UnityEngine.SocialPlatforms;
	
	public class TestLevel2AchievementSystem : ReactiveSystem<MetaEntity>
	{
		[Inject] private readonly GameCenterManager _gameCenterManager;

		public TestLevel2AchievementSystem(Contexts contexts) : base(contexts.meta)
		{
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			return context.CreateCollector(MetaMatcher.MetaLevel);
		}

		protected override bool Filter(MetaEntity entity)
		{
			// For example, a change from 1 to 2 passes the filter, while a change to 3 does not.
			return entity.hasMetaLevel && entity.metaLevel.value == 2;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			// This can run again each time the level is set to 2, and each run stores the flag
			// again and re-reports the achievement when the user is signed in.
			_gameCenterManager.RequestCompleteAchievement("Level 2");
		}
	}
}
