/*
 * Daily offer settings: a delay value, the shop items offered and their shop prefabs.
 */
using System.Collections.Generic;
using Zalvevex.Purchases;
using UnityEngine;
using Zenject;

namespace Zalvevex.DailyOffer
{
	[CreateAssetMenu(menuName = "Config/Daily Offer")]
	public class DailyOfferConfig : ScriptableObject
	{
		public float offersDelay;

		public List<ShopItem> dailyOfferShopItems;
		
		public List<GameObject> dailyOfferShopPrefabs;
	}
}
