/*
 * Builds the day's three shop offers, saves their names to storage, and publishes the list to the
 * meta context. A fresh roll picks one random currency item, one locked common skin and one locked
 * rare skin, or an epic skin on Sundays, and falls back to the currency item when no skin
 * qualifies. A reload rebuilds the list from the saved names instead. Each skin rarity remembers
 * its last pick in storage so the next roll can avoid it.
 */
using System;
using System.Collections.Generic;
using Zalvevex.Common;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Skins;
using Zalvevex.Purchases;
using UnityEngine;
using Zenject;

namespace Zalvevex.DailyOffer
{
    public class DailyOfferService
    {
        [Inject] readonly Contexts              _contexts;
        [Inject] readonly SkinsService          _skinsService;
        [Inject] readonly IStorageService       _storage;
        [Inject] readonly DailyOfferConfig      _offersConfig;

        const string COMMON = "Common";
        const string RARE = "Rare";
        const string EPIC = "Epic";
        const string LAST_SKIN = "lastDailySkin";

        /// <summary>
        /// With newOffers false, only names still present in the config are kept; unknown names are
        /// dropped silently, and the trimmed list is saved back.
        /// </summary>
        public void GetDailyOffers(bool newOffers = true)
        {
            var list = new List<ShopItem>(3);
            
            if (newOffers)
            {
                var currencyItem = GetRandomCurrencyItem();
                list.Add(currencyItem);
                
                var selectedItem = GetRandomSkinItem(COMMON);
                if (selectedItem == null)
                {
                    selectedItem = currencyItem;
                }

                list.Add(selectedItem);
                
            
                selectedItem = GetRandomSkinItem(RARE);
                if (selectedItem == null)
                {
                    selectedItem = currencyItem;
                }

                list.Add(selectedItem);
            }
            else
            {
                // A missing key or unparsable JSON returns early, leaving both the context and the
                // stored value unchanged.
                var loadedData = _storage.GetString("tbs.meta.dailyOffers", null);
                if (loadedData == null)
                {
                    return;
                }
                
                var offerData = JsonUtility.FromJson<DailyOfferItemsNamesContainer>(loadedData);
                if (offerData == null)
                {
                    return;
                }
                
                foreach (var itemName in offerData.offerNames)
                {
                    var shopItem = GetShopItem(itemName);
                    if (shopItem != null) list.Add(shopItem);
                }
            }

            var data = JsonUtility.ToJson(new DailyOfferItemsNamesContainer(list));
            _storage.SetString("tbs.meta.dailyOffers", data);
            
            _contexts.meta.ReplaceCurrentDailyOffer(list);
        }

        private ShopItem GetShopItem(string name)
        {
            return _offersConfig.dailyOfferShopItems.Find(item => item.name == name);
        }

        private ShopItem GetRandomCurrencyItem()
        {
            var currencyItems = new List<ShopItem>();
            // UnityEngine.Random.Range with int arguments excludes the upper bound, so with four
            // currency items the index runs from 0 to 3.
            currencyItems = _offersConfig.dailyOfferShopItems.FindAll((x) => x.item is CurrencyItem);
            if (currencyItems.Count < 1)
            {
                return null;
            }

            var chose = UnityEngine.Random.Range(0, currencyItems.Count);
            return currencyItems[chose];
        }

        private ShopItem GetRandomSkinItem(string rarity)
        {
            var list = new List<ShopItem>();

            ShopItem selected;
            
            if (rarity == COMMON)
            {
                list = GetFilteredSkinList(COMMON);
                selected = EnsureNoReapeat(list, COMMON);
            }
            else
            {
                // DateTime.Today uses the device's local date, so the Sunday switch to epic
                // follows the player's time zone.
                var isSunday = DateTime.Today.DayOfWeek == DayOfWeek.Sunday;
                if (isSunday)
                {
                    list = GetFilteredSkinList(EPIC);
                    selected = EnsureNoReapeat(list, EPIC);
                }
                else
                {
                    list = GetFilteredSkinList(RARE);
                    selected = EnsureNoReapeat(list, RARE);
                }
            }

            return selected;
        }

        private List<ShopItem> GetFilteredSkinList(string targetRarity)
        {
            // FindAll returns a new list, so EnsureNoReapeat can remove from it without changing
            // the config.
            return _offersConfig.dailyOfferShopItems.FindAll(x => !_skinsService.IsUnlocked(x) && _skinsService.MachesRarity(x, targetRarity));
        }

        /// <summary>
        /// The previous pick for this rarity is excluded only when at least two candidates remain,
        /// so a lone candidate may be offered again. The new pick is stored under a per-rarity key
        /// such as "lastDailySkinRare".
        /// </summary>
        private ShopItem EnsureNoReapeat(List<ShopItem> list, string rarity)
        {
            var lastOffer = _storage.GetString(LAST_SKIN + rarity);
            if (list.Count > 1 && !String.IsNullOrEmpty(lastOffer))
            {
                var itemToRemove = GetShopItem(lastOffer);
                list.Remove(itemToRemove);
            }

            if (list.Count < 1) return null;

            var chose = UnityEngine.Random.Range(0, list.Count);
            var item = list[chose];
            _storage.SetString(LAST_SKIN + rarity, item.name);
            return item;
        }
    }

    /// <summary>
    /// Stores only item names, in a public field that JsonUtility can serialize, so the saved offer
    /// is resolved against the config again on load.
    /// </summary>
    [Serializable]
    public class DailyOfferItemsNamesContainer
    {
        public List<string> offerNames;

        public DailyOfferItemsNamesContainer(List<ShopItem> offerItems)
        {
            offerNames = new List<string>();

            foreach (var item in offerItems)
            {
                offerNames.Add(item.name);
            }
        }
    }
}
