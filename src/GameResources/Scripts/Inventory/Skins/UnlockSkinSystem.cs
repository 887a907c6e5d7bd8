/*
 * Turns each unlock request into a meta UnlockedSkin entity and flags the request for destruction.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Skins
{
	public class UnlockSkinSystem : ReactiveSystem<RequestsEntity>
	{
		private Contexts _contexts;
		
		public UnlockSkinSystem(Contexts contexts) : base(contexts.requests)
		{
			_contexts = contexts;
		}

		protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
		{
			return context.CreateCollector(RequestsMatcher.UnlockSkinRequest.Added());
		}

		protected override bool Filter(RequestsEntity entity)
		{
			return entity.hasUnlockSkinRequest;
		}

		protected override void Execute(List<RequestsEntity> entities)
		{
			foreach (var entity in entities)
			{
				// SaveUnlockedSkinSystem and UpdateSkinViewSystem react to this new entity.
				_contexts.meta.CreateEntity().AddUnlockedSkin(entity.unlockSkinRequest.value);
				// Every request in the batch is consumed, unlike the change-skin path, which
				// handles only the first.
				entity.flagDestroy = true;
			}
		}
	}
}
