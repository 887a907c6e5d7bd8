using System.Collections.Generic;
using System.Linq;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.PermanentItems
{
	/// <summary>
	/// Компонент, который хранит объект купленного перманентного итема.
	/// </summary>
	[Meta]
	public class PermanentItemComponent : IComponent
	{
		[EntityIndex]
		public PermanentItem value;
	}

	/// <summary>
	/// Компонент, который хранит слушателя изменений перманентных итемов.
	/// </summary>
	[Meta]
	public class PermanentItemsListenerComponent : IComponent
	{
		public IPermanentItemsListener listener;
	}

	/// <summary>
	/// Класс, хранящий в себе множитель монет.
	/// </summary>
	[CreateAssetMenu(menuName = "Inventory/Permanent Items/Items/Coins Multiplier")]
	public class CoinsMultiplierItem : PermanentItem
	{
		public float multiplier;
	}

	/// <summary>
	/// Класс, хранящий в себе множитель опыта.
	/// </summary>
	[CreateAssetMenu(menuName = "Inventory/Permanent Items/Items/Experience Bonus")]
	public class ExperienceBonusItem : PermanentItem
	{
		public float bonus;
	}

	/// <summary>
	/// Перманентный итем бесплатного воскрешения.
	/// </summary>
	[CreateAssetMenu(menuName = "Inventory/Permanent Items/Items/Free Revive")]
	public class FreeReviveItem : PermanentItem
	{
	}
	
	/// <summary>
	/// Класс, хранящий в себе дистанцию и величину магнита.
	/// </summary>
	[CreateAssetMenu(menuName = "Inventory/Permanent Items/Items/Magnet")]
	public class MagnetItem : PermanentItem
	{
		public float range;
		public float pullSpeed;
	}

	/// <summary>
	/// Перманентный итем безлимитных квестов.
	/// </summary>
	[CreateAssetMenu(menuName = "Inventory/Permanent Items/Items/Unlimited Quests")]
	public class UnlimitedQuestsItem : PermanentItem
	{
	}

	/// <summary>
	/// Абстрактный базовый класс перманентных итемов, параметры которых прописаны в унаследованных классах.
	/// </summary>
	public abstract class PermanentItem : Item
	{
		[Inject] protected readonly Contexts _contexts;

	    /// <summary>
		/// Вызывается, когда игрок получает перманентный итем, и создаёт entity, которая его хранит.
		/// </summary>
		public override void Receive()
		{
			var entity = _contexts.meta.CreateEntity();
			entity.AddPermanentItem(this);
		}

	    /// <summary>
		/// Проверка наличия перманентного итема.
		/// </summary>
	    public bool IsOwned()
	    {
	        var items = _contexts.meta.GetEntitiesWithPermanentItem(this);

	        var owned = items != null && items.FirstOrDefault(entity => entity.permanentItem.value == this) != null;

	        return owned;
	    }
	}

	/// <summary>
	/// Класс для хранения списка перманентных итемов.
	/// </summary>
	[CreateAssetMenu(menuName = "Inventory/Permanent Items/Permanent Items Config")]
	public class PermanentItemsConfig : ScriptableObject
	{
		public List<PermanentItem> permanentItems;

		/// <summary>
		/// Поиск объекта из списка по типу класса.
		/// </summary>
        public T GetItem<T>() where T : PermanentItem
		{
			var item = permanentItems.Find((i) => i.GetType() == typeof(T));

			return (T)item;
		}

		/// <summary>
		/// Поиск объекта из списка по названию.
		/// </summary>
	    public PermanentItem GetItem(string name)
		{
			var item = permanentItems.Find((i) => i.name == name);

			return item;
		}
	}

	[CreateAssetMenu(menuName = "Inventory/Permanent Items/Permanent Items Instaler")]
	public class PermanentItemsInstaller : ScriptableObjectInstaller
	{
		public PermanentItemsConfig config;

		public override void InstallBindings()
		{
			Container.BindInstance(config);

			Container.Bind<PermanentItemsService>().AsSingle().NonLazy();

			foreach (var item in config.permanentItems)
			{
				Container.QueueForInject(item);
			}
		}
	}
}
