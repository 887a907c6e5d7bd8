/*
 * Reacts when meta entities gain a PermanentItem, and calls OnPermanentItemAdded on every entity
 * that holds a PermanentItemsListener, once for each new item.
 */
using System.Collections.Generic;
using Zenject;
using Entitas;

namespace Zalvevex.Inventory.PermanentItems
{
	public class NotifyPermanentItemsListenersSystem : ReactiveSystem<MetaEntity>
	{
		private readonly Contexts _contexts;
		private IGroup<MetaEntity> listeners;

		public NotifyPermanentItemsListenersSystem(Contexts contexts) : base(contexts.meta)
		{
			_contexts = contexts;
			listeners = _contexts.meta.GetGroup(MetaMatcher.PermanentItemsListener);
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			// A plain matcher makes the collector fire when the component is added, like the
			// explicit Added() used in other systems.
			return context.CreateCollector(
				MetaMatcher.PermanentItem);
		}

		protected override bool Filter(MetaEntity entity)
		{
			return entity.hasPermanentItem;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			foreach (var entity in entities)
			{
				NotifyListeners(entity);
			}
		}

		private void NotifyListeners(MetaEntity entity)
		{
			// Each new item goes to every listener, so N items and M listeners make N×M calls; for
			// example, 2 items and 3 listeners make 6 calls.
			foreach (var entityPermanentItemsListener in listeners)
			{
				entityPermanentItemsListener.permanentItemsListener.listener.OnPermanentItemAdded(entity.permanentItem.value);
			}
		}
	}
}
