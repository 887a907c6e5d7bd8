/*
 * Builds the column dictionary for an ad end event. The ad fields come from the
 * AdEndDataComponent. Player id, level, unlocked skin counts per rarity and owned soft currency
 * are read from the meta context and the injected services at call time. One dictionary is reused,
 * so each call clears and refills the same instance it returned before.
 */
namespace Zalvevex.Analytics.TreasureData {
    using System.Collections.Generic;
    using Inventory.Currency;
    using Inventory.Skins;
    using Zenject;

    public class TDAdEventBuilderService {
        /// <summary>
        /// These rarity names are passed to SkinsService.UnlockedSkinsCount to get per-rarity
        /// counts.
        /// </summary>
        private const string Common = "Common";
        private const string Rare = "Rare";
        private const string Epic = "Epic";

        private Dictionary<string, object> _adEndColumns;
        private Contexts _contexts;
        [Inject] private readonly ExperienceService _experienceService;
        [Inject] private readonly SkinsService _skinsService;
        [Inject] private readonly CurrencyService _currencyService;

        [Inject]
        private void Inject(Contexts contexts) {
            // A capacity of 14 holds the 13 columns that BuildEvent adds without resizing.
            _adEndColumns = new Dictionary<string, object>(14);
            _contexts = contexts;
        }

        public Dictionary<string, object> BuildEvent(AdEndDataComponent adEnd, int? scObtained) {
            // Clearing also empties the result a previous caller may still hold, so each result
            // must be consumed before the next call.
            _adEndColumns.Clear();
            
            string eventType = TreasureDataEventNames.adEnd;
            // Add throws on a duplicate key, so the static key strings used here must stay
            // distinct from one another.
            _adEndColumns.Add(TreasureDataEventKeys.eventName, eventType);
            
            // Requires the meta context's unique userId component, which is read again on each
            // call.
            string playerId = _contexts.meta.userId.value;
            _adEndColumns.Add(TreasureDataEventKeys.playerId, playerId);

            var adType = adEnd.type;
            _adEndColumns.Add(TreasureDataEventKeys.adType, adType);
            
            var placement = adEnd.placement;
            _adEndColumns.Add(TreasureDataEventKeys.placement, placement);
            
            var adStatus = adEnd.status;
            _adEndColumns.Add(TreasureDataEventKeys.status, adStatus);
            
            var duration = adEnd.duration;
            _adEndColumns.Add(TreasureDataEventKeys.duration, duration);

            var playerLevel = _experienceService.GetCurrentMetaLevel();
            _adEndColumns.Add(TreasureDataEventKeys.playerLevel, playerLevel);

            var skinTotalCount = _skinsService.UnlockedSkinsCount();
            _adEndColumns.Add(TreasureDataEventKeys.skinsTotal, skinTotalCount);
            var skinCommonCount = _skinsService.UnlockedSkinsCount(TDAdEventBuilderService.Common);
            _adEndColumns.Add(TreasureDataEventKeys.skinsCommon, skinCommonCount);
            var skinRareCount = _skinsService.UnlockedSkinsCount(TDAdEventBuilderService.Rare);
            _adEndColumns.Add(TreasureDataEventKeys.skinsRare, skinRareCount);
            var skinEpicCount = _skinsService.UnlockedSkinsCount(TDAdEventBuilderService.Epic);
            _adEndColumns.Add(TreasureDataEventKeys.skinsEpic, skinEpicCount);

            var scOwned = _currencyService.OwnedSCCurrency();
            _adEndColumns.Add(TreasureDataEventKeys.scOwned, scOwned);
            
            // A null scObtained is stored as a null column value rather than left out.
            _adEndColumns.Add(TreasureDataEventKeys.scEarnedTotal, scObtained);

            return _adEndColumns;
        }
    }
}
