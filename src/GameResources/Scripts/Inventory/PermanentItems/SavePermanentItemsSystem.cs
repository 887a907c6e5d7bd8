/*
 * Whenever permanent items are added, serialises the names of all item entities now in the meta
 * context as JSON under one storage key, then raises the meta save flag.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Inventory.PermanentItems
{
	public class SavePermanentItemsSystem : ReactiveSystem<MetaEntity>
	{
		readonly Contexts _contexts;

		[Inject] private readonly IStorageService _storageService;
		private IGroup<MetaEntity> _permanentItemsGroup;

		public SavePermanentItemsSystem(Contexts contexts) : base(contexts.meta)
		{
			_contexts = contexts;
			_permanentItemsGroup = _contexts.meta.GetGroup(MetaMatcher.PermanentItem);
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			return context.CreateCollector(MetaMatcher.PermanentItem);
		}

		protected override bool Filter(MetaEntity entity)
		{
			return entity.hasPermanentItem;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			// Writes the whole group rather than only the new entities, so the stored list mirrors
			// every item entity present. Several additions in one frame still produce a single
			// write.
			_storageService.SetString(
				"tbs.meta.permanentItems",
				JsonUtility.ToJson(new PermanentItemsNamesContainer(_permanentItemsGroup.GetEntities())));
			_contexts.meta.flagSaveRequest = true;
		}
	}
}
