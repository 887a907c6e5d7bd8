/*
 * At startup, restores the permanent items saved as JSON. Each stored name is looked up in the
 * config, and each item found gets its own meta entity with a PermanentItem component.
 */
using Entitas;
using UnityEngine;
using UnityEngine.Assertions;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Inventory.PermanentItems
{
	public class InitPermanentItemsSystem : IInitializeSystem
	{
		readonly Contexts _contexts;
		
		[Inject] readonly IStorageService _storageService;
		[Inject] readonly PermanentItemsConfig _permanentItemsConfig;

		public InitPermanentItemsSystem(Contexts contexts)
		{
			_contexts = contexts;
		}

		public void Initialize()
		{
			var json = _storageService.GetString("tbs.meta.permanentItems", null);
			// With no saved entry there is nothing to restore, and no entities are created.
			if (json == null)
			{
				return;
			}

			var permanentItemsContainer = JsonUtility.FromJson<PermanentItemsNamesContainer>(json);
			if (permanentItemsContainer == null)
			{
				return;
			}

			foreach (var permanentItemName in permanentItemsContainer.itemNames)
			{
				var permanentItem = _permanentItemsConfig.GetItem(permanentItemName);

				// Names that the config no longer knows are skipped, so the rest of the load still
				// goes ahead.
				if (permanentItem == null)
				{
					continue;
				}
				
				var entity = _contexts.meta.CreateEntity();
				entity.AddPermanentItem(permanentItem);
			}
		}
	}
}
