/*
 * Column names for TreasureData events, grouped by event kind, used as dictionary keys by builders
 * such as TDAdEventBuilderService. The fields are static but neither const nor readonly, so any
 * code can reassign them and change the column names for all later events.
 */
namespace Zalvevex.Analytics.TreasureData {
    public static class TreasureDataEventKeys {
        //Global Fields
        public static string eventName = "event_name";
        /// <summary>
        /// TDAdEventBuilderService fills this column from the meta context's userId.
        /// </summary>
        public static string playerId = "orbital_user_id";
        public static string newInstall = "new_install";
        /// <summary>
        /// The ad end event fills this from ExperienceService.GetCurrentMetaLevel.
        /// </summary>
        public static string playerLevel = "player_level";

        //Level Info
        public static string xpCurrent = "xp_current";
        public static string xpRequired = "xp_required";

        //Skins
        public static string skinsTotal = "skins_owned_total";
        /// <summary>
        /// The total count comes from SkinsService.UnlockedSkinsCount with no argument. Each
        /// per-rarity count comes from the same call with the rarity name Common, Rare or Epic.
        /// </summary>
        public static string skinsCommon = "skins_owned_common";
        public static string skinsEpic = "skins_owned_epic";
        public static string skinsRare = "skins_owned_rare";

        /// <summary>
        /// Filled from CurrencyService.OwnedSCCurrency in the ad end event.
        /// </summary>
        public static string scOwned = "sc_owned";

        //Session Data
        public static string parametersMusic = "parameters_music";
        public static string parametersSFX = "parameters_sound_effects";
        public static string parametersNotifications = "parameters_notifications";

        //RunEnd
        public static string biomeStart = "biome_start";
        public static string biomeEnd = "biome_end";
        public static string runDistance = "run_distance";
        public static string skinUsed = "skin_used";
        public static string score = "score";

        //Economy
        public static string scEarnedTotal = "sc_earned_total";
        public static string scEarnedQuest = "sc_earned_quest";
        public static string scCollectedRun = "sc_collected_run";

        public static string xpGainedTotal = "xp_gained_total";
        public static string xpGainedRun = "xp_gained_run";
        public static string xpGainedQuest = "xp_gained_quest";

        public static string enemiesKilled = "enemies_killed";
        public static string deathReason = "death_reason";

        public static string boosterLifeCollected = "booster_life_collected_count";
        public static string boosterLevelCollected = "booster_level_collected_count";
        public static string boosterRageCollected = "booster_rage_collected_count";

        public static string continueSCCount = "continue_sc_count";
        public static string continueSCCost = "continue_sc_cost";
        public static string continueADCount = "continue_ad_count";

        public static string questsCompletedCount = "quests_completed_count";
        public static string questsCompletedIds = "quests_completed_id";

        //Ads
        public static string adType = "ad_type";
        /// <summary>
        /// The ad columns take type, placement, status and duration from AdEndDataComponent.
        /// Duration is the realtimeSinceStartup difference measured by AdFlowController.
        /// </summary>
        public static string placement = "placement";
        /// <summary>
        /// This holds the same string as purchaseStatus, so ad and purchase events share one status
        /// column name.
        /// </summary>
        public static string status = "status";
        public static string duration = "duration";

        //Purchase
        public static string contentType = "content_type";
        /// <summary>
        /// TDPurchaseComponent carries matching contentType, contentName, bundleId, quantity,
        /// status and receipt fields.
        /// </summary>
        public static string contentName = "content_name";
        public static string bundleId = "bundle_id";
        public static string purchasingCurrency = "purchasing_currency";
        public static string quantityBought = "quantity_bought";
        public static string scCost = "sc_cost";
        public static string usdCost = "usd_cost";
        public static string purchaseStatus = "status";
        public static string screenOnPurchase = "screen_on_purchase";
        public static string gameId = "game_id";
        public static string receipt = "receipt";
        public static string purchaseTime = "purchase_time";

        //Onboarding
        public static string stepName = "step_name";
        public static string stepId = "step_id";
        public static string failCount = "fail_count";
        public static string timeSpent = "time_spent";
    }
}
