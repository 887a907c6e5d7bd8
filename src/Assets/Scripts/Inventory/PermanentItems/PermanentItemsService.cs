using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.PermanentItems
{
	/// <summary>
	/// Сервис перманентных итемов, который проверяет наличие конкретного итема.
	/// </summary>
    public class PermanentItemsService
    {
	    [Inject] Contexts _contexts;
	    IGroup<MetaEntity> _items;

		[Inject]
	    public void Init()
	    {
		    _items = _contexts.meta.GetGroup(MetaMatcher.PermanentItem);
		}

	    /// <summary>
		/// Проверка наличия итема, указанного в параметрах метода.
		/// </summary>
	    public bool IsItemOwned(PermanentItem item)
	    {
		    foreach (var entity in _items)
		    {
			    if (entity.permanentItem.value == item)
					return true;
		    }

		    return false;
	    }
    }
}
