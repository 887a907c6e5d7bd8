/*
 * For each newly unlocked skin, asks every UI entity that holds a skin view to update its display
 * for that skin.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Skins
{
	public class UpdateSkinViewSystem : ReactiveSystem<MetaEntity>
	{
		private readonly Contexts _contexts;
		private readonly IGroup<UiEntity> _skinElements;
		
		public UpdateSkinViewSystem(Contexts contexts) : base(contexts.meta)
		{
			_contexts = contexts;
			_skinElements = _contexts.ui.GetGroup(UiMatcher.SkinView);
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			return context.CreateCollector(MetaMatcher.UnlockedSkin.Added());
		}

		protected override bool Filter(MetaEntity entity)
		{
			return entity.hasUnlockedSkin;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			foreach (var entity in entities)
			{
				UpdateView(entity.unlockedSkin.skin);
			}
		}

		private void UpdateView(PlayerSkin skin)
		{
			// Each unlocked skin goes to every view, so two unlocks and three views make six
			// UpdateView calls.
			foreach (var ui in _skinElements)
			{
				ui.skinView.instance.UpdateView(skin);
			}
		}
	}
}
