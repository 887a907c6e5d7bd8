namespace Zalvevex.Inventory.PermanentItems
{
	/// <summary>
	/// Фича, которая инициализирует, оповещает слушателей и сохраняет перманентные итемы.
	/// </summary>
	public class PermanentItemsSystem : InjectableFeature
	{
		public PermanentItemsSystem(Contexts contexts)
		{
			Add(new InitPermanentItemsSystem(contexts));
			Add(new NotifyPermanentItemsListenersSystem(contexts));
			Add(new SavePermanentItemsSystem(contexts));
		}
	}
}
