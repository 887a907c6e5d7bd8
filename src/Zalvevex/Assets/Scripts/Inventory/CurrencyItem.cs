/*
 * Item asset that grants a fixed amount of one currency. Its label formats that amount with the
 * currency's own format string.
 */
using UnityEngine;
using Zalvevex.Purchases;
using Zenject;

namespace Zalvevex.Inventory
{
	[CreateAssetMenu(menuName = "Inventory/Currency Items/Item")]
	public class CurrencyItem : Inventory.Item
	{
		public Purchases.Currency currency;
		public int value;

	    public override void Receive()
	    {
			currency.AddCurrency(value, null);
		}

		public virtual string GetValueLabel()
		{
			return string.Format(currency.GetValueFormat(), value);
		}
	}
}
