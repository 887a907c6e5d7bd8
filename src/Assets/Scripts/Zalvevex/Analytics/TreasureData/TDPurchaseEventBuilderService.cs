/*
 * Builds the purchase event from three sources. The player data is the id, level, owned soft
 * currency and unlocked skin counts by rarity. The purchase details come from the component, and
 * the call also supplies the screen, the app identifier and the time since startup. Unlike the
 * other builders, this one allocates a new dictionary on every call, so events built earlier are
 * not changed by later calls.
 */
using System.Collections.Generic;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using TD;
using UnityEngine;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class TDPurchaseEventBuilderService
	{
		private Dictionary<string, object> _purchaseColumns;

		private Contexts _contexts;

		[Inject]
		private readonly ExperienceService _experienceService;

		[Inject]
		private readonly SkinsService _skinsService;

		[Inject]
		private readonly CurrencyService _currencyService;

		private const string Common = "Common";

		private const string Rare = "Rare";

		private const string Epic = "Epic";

		[Inject]
		private void Inject(Contexts contexts)
		{
			this._purchaseColumns = new Dictionary<string, object>(14);
			this._contexts = contexts;
		}

		public Dictionary<string, object> BuildEvent(TDPurchaseComponent component, string screen)
		{
			this._purchaseColumns = new Dictionary<string, object>(14);
			string value = TreasureDataEventNames.purchase;
			this._purchaseColumns.Add(TreasureDataEventKeys.eventName, value);
			string value2 = this._contexts.meta.userId.value;
			this._purchaseColumns.Add(TreasureDataEventKeys.playerId, value2);
			int value3 = this._experienceService.GetCurrentMetaLevel();
			this._purchaseColumns.Add(TreasureDataEventKeys.playerLevel, value3);
			int value4 = this._currencyService.OwnedSCCurrency();
			this._purchaseColumns.Add(TreasureDataEventKeys.scOwned, value4);
			int value5 = this._skinsService.UnlockedSkinsCount();
			this._purchaseColumns.Add(TreasureDataEventKeys.skinsTotal, value5);
			// Counts are fetched per rarity name; the total is a separate call and is not summed
			// from the three.
			int value6 = this._skinsService.UnlockedSkinsCount("Common");
			this._purchaseColumns.Add(TreasureDataEventKeys.skinsCommon, value6);
			int value7 = this._skinsService.UnlockedSkinsCount("Rare");
			this._purchaseColumns.Add(TreasureDataEventKeys.skinsRare, value7);
			int value8 = this._skinsService.UnlockedSkinsCount("Epic");
			this._purchaseColumns.Add(TreasureDataEventKeys.skinsEpic, value8);
			string contentType = component.contentType;
			this._purchaseColumns.Add(TreasureDataEventKeys.contentType, contentType);
			string contentName = component.contentName;
			this._purchaseColumns.Add(TreasureDataEventKeys.contentName, contentName);
			string bundleId = component.bundleId;
			this._purchaseColumns.Add(TreasureDataEventKeys.bundleId, bundleId);
			string priceCode = component.priceCode;
			this._purchaseColumns.Add(TreasureDataEventKeys.purchasingCurrency, priceCode);
			int quantity = component.quantity;
			this._purchaseColumns.Add(TreasureDataEventKeys.quantityBought, quantity);
			// The price lands in exactly one cost column. An in-app purchase puts it in the USD
			// cost and zeroes the soft-currency cost, and any other purchase does the reverse. So
			// 4.99 in-app gives usdCost 4.99 and scCost 0, while 500 paid in soft currency gives
			// scCost 500 and usdCost 0.
			float num = component.isInApp ? component.price : 0f;
			float num2 = component.isInApp ? 0f : component.price;
			this._purchaseColumns.Add(TreasureDataEventKeys.scCost, num2);
			this._purchaseColumns.Add(TreasureDataEventKeys.usdCost, num);
			string status = component.status;
			this._purchaseColumns.Add(TreasureDataEventKeys.purchaseStatus, status);
			this._purchaseColumns.Add(TreasureDataEventKeys.screenOnPurchase, screen);
			string identifier = Application.identifier;
			// Application.identifier is the app's bundle identifier.
			this._purchaseColumns.Add(TreasureDataEventKeys.gameId, identifier);
			string receipt = component.receipt;
			this._purchaseColumns.Add(TreasureDataEventKeys.receipt, receipt);
			// Purchase time is seconds since app startup, not a wall-clock timestamp.
			float realtimeSinceStartup = Time.realtimeSinceStartup;
			this._purchaseColumns.Add(TreasureDataEventKeys.purchaseTime, realtimeSinceStartup);
			return this._purchaseColumns;
		}
	}
}
