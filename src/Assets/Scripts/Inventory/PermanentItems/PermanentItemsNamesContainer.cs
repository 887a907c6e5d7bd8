using System.Collections.Generic;

/// <summary>
/// Контейнер, который хранит в себе имена итемов в виде списка.
/// </summary>
namespace Zalvevex.Inventory.PermanentItems
{
	[System.Serializable]
    public class PermanentItemsNamesContainer
	{
		public List<string> itemNames;

		public PermanentItemsNamesContainer(MetaEntity[] entities)
		{
			itemNames = new List<string>();

			foreach (var e in entities)
			{
				itemNames.Add(e.permanentItem.value.name);
			}
		}
	}
}
