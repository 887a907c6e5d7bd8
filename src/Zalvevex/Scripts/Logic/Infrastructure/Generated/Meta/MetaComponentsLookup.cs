/// <summary>
/// Maps each component of the Meta context to a fixed integer index, and lists every component's
/// display name and runtime type in two arrays that share those same indices. An index constant,
/// the name at that position in componentNames, and the type at that position in componentTypes all
/// describe one component, so the three must stay aligned. TotalComponents gives the count, which
/// is also the length of both arrays. Entitas code uses lookups like this to address components by
/// number instead of by type.
/// </summary>
public static class MetaComponentsLookup {

    /// <summary>
    /// Indices are dense and start at zero, running 0 through 119 with no gaps or repeats. Because
    /// they are const, their values are compiled into every caller as literals, so renumbering
    /// means rebuilding everything that reads them.
    /// </summary>
    public const int AdEndData = 0;
    public const int AdReady = 1;
    public const int DoubleAdSCReward = 2;
    public const int RewardedAdReadyListener = 3;
    public const int AdStart = 4;
    public const int BiomeChangedListener = 5;
    public const int BonfireVisited = 6;
    public const int CountSpawnCondition = 7;
    public const int CurrentBiome = 8;
    /// <summary>
    /// Indices 5 to 18 form a contiguous block whose types all sit in the Zalvevex.Board namespace.
    /// Entries from the same namespace are kept next to each other throughout the list.
    /// </summary>
    public const int DistanceIntervalSpawnCondition = 9;
    public const int GlobalZoneIntervalSpawnCondition = 10;
    public const int NewUnlockedBiome = 11;
    public const int NewUnlockedBiomeListener = 12;
    public const int PerlinSeed = 13;
    public const int PreviousBiome = 14;
    public const int StartingBiome = 15;
    /// <summary>
    /// A component and its listener get separate indices. For example, ExperienceChanged is 26,
    /// Experience is 27 and ExperienceListener is 28. Entities can therefore carry the value and
    /// the subscription independently.
    /// </summary>
    public const int UnlockedBiome = 16;
    public const int UnlockedBiomeListener = 17;
    public const int ZoneIntervalSpawnCondition = 18;
    public const int CloudSaveSyncCompleted = 19;
    public const int CurrentDailyOffer = 20;
    public const int Destroy = 21;
    public const int HasMagnet = 22;
    /// <summary>
    /// GameState at 33 and GameStateListener at 34 live directly in the Zalvevex namespace. Their
    /// neighbours at 32 and 35 come from the Gacha and GameVersion namespaces.
    /// </summary>
    public const int ExtraLifeCount = 23;
    public const int InvincibilityCount = 24;
    public const int LevelModifierCount = 25;
    public const int ExperienceChanged = 26;
    public const int Experience = 27;
    public const int ExperienceListener = 28;
    public const int ExperienceMultiplier = 29;
    public const int GachaReady = 30;
    public const int GachaReward = 31;
    public const int GachaState = 32;
    public const int GameState = 33;
    public const int GameStateListener = 34;
    public const int GameVersion = 35;
    public const int IsGameVersionSupported = 36;
    /// <summary>
    /// Worked lookup: Currency is 47. componentNames[47] is "Currency", and componentTypes[47] is
    /// typeof(Zalvevex.Inventory.Currency.CurrencyComponent).
    /// </summary>
    public const int IsNewestVersion = 37;
    public const int NewestVersion = 38;
    public const int NewestVersionForceDate = 39;
    public const int PreviousVersion = 40;
    public const int ActiveInitialOffer = 41;
    /// <summary>
    /// PermanentItem at 52 and PermanentItemsListener at 53 use plural and singular forms that
    /// differ from each other. Callers must use the constant names exactly as they are written
    /// here.
    /// </summary>
    public const int HasBeenShown = 42;
    public const int InitialOfferExpirationTime = 43;
    public const int CoinsMultiplier = 44;
    public const int CurrencyChanged = 45;
    public const int CurrencyChangedListener = 46;
    public const int Currency = 47;
    public const int MetaLevelChanged = 48;
    public const int MetaLevel = 49;
    public const int MetaLevelListener = 50;
    public const int PlayerReadyToLevelUp = 51;
    public const int PermanentItem = 52;
    public const int PermanentItemsListener = 53;
    /// <summary>
    /// CurrencyShopItemsListener maps to a type whose name has no Component suffix, unlike most
    /// entries. The text in componentNames still equals the constant name.
    /// </summary>
    public const int NewUnlockedSkinListener = 54;
    public const int UnlockedSkinCache = 55;
    public const int UnlockedSkin = 56;
    public const int NotificationRegister = 57;
    public const int NotificationState = 58;
    public const int NotificationStateListener = 59;
    public const int CoinsAdAvailable = 60;
    public const int CoinsAdAvailableDate = 61;
    public const int CoinsAdAvailableListener = 62;
    /// <summary>
    /// Indices 73 and 74, QualityLevel and QualitySource, are the only entries from the
    /// Zalvevex.Quality namespace.
    /// </summary>
    public const int CurrencyShopItem = 63;
    public const int CurrencyShopItemsListener = 64;
    /// <summary>
    /// The quest-related components fill the contiguous range 75 to 95, all from Zalvevex.Quests.
    /// </summary>
    public const int FreeCoinsAvailable = 65;
    public const int FreeCoinsAvailableDate = 66;
    public const int FreeCoinsAvailableListener = 67;
    public const int InAppStoreReady = 68;
    public const int PermanentShopItem = 69;
    public const int PermanentShopItemsListener = 70;
    public const int TimeLeftToCoinsAd = 71;
    public const int TimeLeftToFreeCoins = 72;
    public const int QualityLevel = 73;
    public const int QualitySource = 74;
    public const int ClaimedTime = 75;
    public const int ClaimQuestReward = 76;
    public const int CompleteQuest = 77;
    public const int HasFinishedStartingQuests = 78;
    public const int LastQuestClaimedDate = 79;
    public const int LastQuestClaimedDateListener = 80;
    public const int LastRerolledQuest = 81;
    public const int LastTimeQuestsVisibleDate = 82;
    public const int LastTimeQuestsVisibleDateListener = 83;
    public const int NewQuestForced = 84;
    public const int NextQuestAvailableDate = 85;
    public const int Progress = 86;
    public const int QuestAsset = 87;
    /// <summary>
    /// The revive-related components run from 98 to 111, all from Zalvevex.Revive. They include
    /// request, count, state and "used" entries for each revive kind.
    /// </summary>
    public const int Quest = 88;
    public const int QuestGoal = 89;
    public const int QuestListener = 90;
    public const int QuestParameters = 91;
    public const int QuestTier = 92;
    public const int StartingQuestsProgress = 93;
    public const int TimeToNextQuest = 94;
    public const int TimeToNextQuestListener = 95;
    public const int HasRatedUs = 96;
    public const int LastRateUsShownDate = 97;
    public const int HasFreeRevive = 98;
    public const int ReviveCountdown = 99;
    public const int ReviveForAdRequest = 100;
    public const int ReviveForCurrencyRequest = 101;
    /// <summary>
    /// Indices 112 to 116 come from Zalvevex.Round. Round itself, at 119, maps to a type in a
    /// different root namespace.
    /// </summary>
    public const int ReviveForFreeRequest = 102;
    public const int RevivePrice = 103;
    public const int RevivesCount = 104;
    public const int RevivesForAdCount = 105;
    public const int RevivesForCurrencyCount = 106;
    public const int ReviveState = 107;
    public const int ReviveStateListener = 108;
    /// <summary>
    /// Round is the last index, so the highest valid index, 119, is TotalComponents minus one.
    /// </summary>
    public const int UsedAdRevive = 109;
    public const int UsedFreeRevive = 110;
    public const int UsedGoldRevive = 111;
    public const int CurrencyCollected = 112;
    public const int Distance = 113;
    public const int ExpGained = 114;
    public const int RoundsFinished = 115;
    public const int Time = 116;
    public const int SaveRequest = 117;
    public const int UserId = 118;
    public const int Round = 119;

    /// <summary>
    /// TotalComponents equals both the number of index constants and the length of each array, 120.
    /// Adding a component at the end means giving it index 120, appending its name and type to both
    /// arrays, and raising this value to 121. Inserting in the middle instead shifts every later
    /// constant by one, and every array entry after that point must move with it.
    /// </summary>
    public const int TotalComponents = 120;

    /// <summary>
    /// Each string equals the name of the matching index constant. For example,
    /// componentNames[MetaComponentsLookup.Destroy], which is componentNames[21], is "Destroy". The
    /// readonly modifier only fixes the array reference, not its elements, so writing into this
    /// array would break the alignment with the constants and with componentTypes.
    /// </summary>
    public static readonly string[] componentNames = {
        "AdEndData",
        "AdReady",
        "DoubleAdSCReward",
        "RewardedAdReadyListener",
        "AdStart",
        "BiomeChangedListener",
        "BonfireVisited",
        "CountSpawnCondition",
        "CurrentBiome",
        "DistanceIntervalSpawnCondition",
        "GlobalZoneIntervalSpawnCondition",
        "NewUnlockedBiome",
        "NewUnlockedBiomeListener",
        "PerlinSeed",
        "PreviousBiome",
        "StartingBiome",
        "UnlockedBiome",
        "UnlockedBiomeListener",
        "ZoneIntervalSpawnCondition",
        "CloudSaveSyncCompleted",
        "CurrentDailyOffer",
        "Destroy",
        "HasMagnet",
        "ExtraLifeCount",
        "InvincibilityCount",
        "LevelModifierCount",
        "ExperienceChanged",
        "Experience",
        "ExperienceListener",
        "ExperienceMultiplier",
        "GachaReady",
        "GachaReward",
        "GachaState",
        "GameState",
        "GameStateListener",
        "GameVersion",
        "IsGameVersionSupported",
        "IsNewestVersion",
        "NewestVersion",
        "NewestVersionForceDate",
        "PreviousVersion",
        "ActiveInitialOffer",
        "HasBeenShown",
        "InitialOfferExpirationTime",
        "CoinsMultiplier",
        "CurrencyChanged",
        "CurrencyChangedListener",
        "Currency",
        "MetaLevelChanged",
        "MetaLevel",
        "MetaLevelListener",
        "PlayerReadyToLevelUp",
        "PermanentItem",
        "PermanentItemsListener",
        "NewUnlockedSkinListener",
        "UnlockedSkinCache",
        "UnlockedSkin",
        "NotificationRegister",
        "NotificationState",
        "NotificationStateListener",
        "CoinsAdAvailable",
        "CoinsAdAvailableDate",
        "CoinsAdAvailableListener",
        "CurrencyShopItem",
        "CurrencyShopItemsListener",
        "FreeCoinsAvailable",
        "FreeCoinsAvailableDate",
        "FreeCoinsAvailableListener",
        "InAppStoreReady",
        "PermanentShopItem",
        "PermanentShopItemsListener",
        "TimeLeftToCoinsAd",
        "TimeLeftToFreeCoins",
        "QualityLevel",
        "QualitySource",
        "ClaimedTime",
        "ClaimQuestReward",
        "CompleteQuest",
        "HasFinishedStartingQuests",
        "LastQuestClaimedDate",
        "LastQuestClaimedDateListener",
        "LastRerolledQuest",
        "LastTimeQuestsVisibleDate",
        "LastTimeQuestsVisibleDateListener",
        "NewQuestForced",
        "NextQuestAvailableDate",
        "Progress",
        "QuestAsset",
        "Quest",
        "QuestGoal",
        "QuestListener",
        "QuestParameters",
        "QuestTier",
        "StartingQuestsProgress",
        "TimeToNextQuest",
        "TimeToNextQuestListener",
        "HasRatedUs",
        "LastRateUsShownDate",
        "HasFreeRevive",
        "ReviveCountdown",
        "ReviveForAdRequest",
        "ReviveForCurrencyRequest",
        "ReviveForFreeRequest",
        "RevivePrice",
        "RevivesCount",
        "RevivesForAdCount",
        "RevivesForCurrencyCount",
        "ReviveState",
        "ReviveStateListener",
        "UsedAdRevive",
        "UsedFreeRevive",
        "UsedGoldRevive",
        "CurrencyCollected",
        "Distance",
        "ExpGained",
        "RoundsFinished",
        "Time",
        "SaveRequest",
        "UserId",
        "Round"
    };

    /// <summary>
    /// Runtime types in index order, parallel to componentNames. For example,
    /// componentTypes[MetaComponentsLookup.UserId], which is componentTypes[118], is
    /// typeof(Zalvevex.User.UserIdComponent). Almost every entry is in the Zalvevex namespace tree;
    /// only the final entry, at 119, comes from Cyririx.Round. As with componentNames, the elements
    /// can still be overwritten despite readonly.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(Zalvevex.AdEndDataComponent),
        typeof(Zalvevex.AdReadyComponent),
        typeof(Zalvevex.Ads.DoubleAdSCRewardComponent),
        typeof(Zalvevex.Ads.RewardedAdReadyListenerComponent),
        typeof(Zalvevex.AdStartComponent),
        typeof(Zalvevex.Board.BiomeChangedListenerComponent),
        typeof(Zalvevex.Board.BonfireVisitedComponent),
        typeof(Zalvevex.Board.CountSpawnConditionComponent),
        typeof(Zalvevex.Board.CurrentBiomeComponent),
        typeof(Zalvevex.Board.DistanceIntervalSpawnConditionComponent),
        typeof(Zalvevex.Board.GlobalZoneIntervalSpawnConditionComponent),
        typeof(Zalvevex.Board.NewUnlockedBiomeComponent),
        typeof(Zalvevex.Board.NewUnlockedBiomeListenerComponent),
        typeof(Zalvevex.Board.PerlinSeedComponent),
        typeof(Zalvevex.Board.PreviousBiomeComponent),
        typeof(Zalvevex.Board.StartingBiomeComponent),
        typeof(Zalvevex.Board.UnlockedBiomeComponent),
        typeof(Zalvevex.Board.UnlockedBiomeListenerComponent),
        typeof(Zalvevex.Board.ZoneIntervalSpawnConditionComponent),
        typeof(Zalvevex.CloudSaveSyncCompletedComponent),
        typeof(Zalvevex.DailyOffer.CurrentDailyOfferComponent),
        typeof(Zalvevex.DestroyComponent),
        typeof(Zalvevex.Effect.HasMagnetComponent),
        typeof(Zalvevex.Effect.Pickup.ExtraLifeCountComponent),
        typeof(Zalvevex.Effect.Pickup.InvincibilityCountComponent),
        typeof(Zalvevex.Effect.Pickup.LevelModifierCountComponent),
        typeof(Zalvevex.Experience.ExperienceChangedComponent),
        typeof(Zalvevex.Experience.ExperienceComponent),
        typeof(Zalvevex.Experience.ExperienceListenerComponent),
        typeof(Zalvevex.Experience.ExperienceMultiplierComponent),
        typeof(Zalvevex.Gacha.GachaReadyComponent),
        typeof(Zalvevex.Gacha.GachaRewardComponent),
        typeof(Zalvevex.Gacha.GachaStateComponent),
        typeof(Zalvevex.GameStateComponent),
        typeof(Zalvevex.GameStateListenerComponent),
        typeof(Zalvevex.GameVersion.GameVersionComponent),
        typeof(Zalvevex.GameVersion.IsGameVersionSupportedComponent),
        typeof(Zalvevex.GameVersion.IsNewestVersionComponent),
        typeof(Zalvevex.GameVersion.NewestVersionComponent),
        typeof(Zalvevex.GameVersion.NewestVersionForceDateComponent),
        typeof(Zalvevex.GameVersion.PreviousVersionComponent),
        typeof(Zalvevex.InitialOffer.ActiveInitialOfferComponent),
        typeof(Zalvevex.InitialOffer.HasBeenShownComponent),
        typeof(Zalvevex.InitialOffer.InitialOfferExpirationTimeComponent),
        typeof(Zalvevex.Inventory.Currency.CoinsMultiplierComponent),
        typeof(Zalvevex.Inventory.Currency.CurrencyChangedComponent),
        typeof(Zalvevex.Inventory.Currency.CurrencyChangedListenerComponent),
        typeof(Zalvevex.Inventory.Currency.CurrencyComponent),
        typeof(Zalvevex.Inventory.MetaLevel.MetaLevelChangedComponent),
        typeof(Zalvevex.Inventory.MetaLevel.MetaLevelComponent),
        typeof(Zalvevex.Inventory.MetaLevel.MetaLevelListenerComponent),
        typeof(Zalvevex.Inventory.MetaLevel.PlayerReadyToLevelUpComponent),
        typeof(Zalvevex.Inventory.PermanentItems.PermanentItemComponent),
        typeof(Zalvevex.Inventory.PermanentItems.PermanentItemsListenerComponent),
        typeof(Zalvevex.Inventory.Skins.NewUnlockedSkinListenerComponent),
        typeof(Zalvevex.Inventory.Skins.UnlockedSkinCacheComponent),
        typeof(Zalvevex.Inventory.Skins.UnlockedSkinComponent),
        typeof(Zalvevex.NotificationRegisterComponent),
        typeof(Zalvevex.NotificationStateComponent),
        typeof(Zalvevex.NotificationStateListenerComponent),
        typeof(Zalvevex.Purchases.CoinsAdAvailableComponent),
        typeof(Zalvevex.Purchases.CoinsAdAvailableDateComponent),
        typeof(Zalvevex.Purchases.CoinsAdAvailableListenerComponent),
        typeof(Zalvevex.Purchases.CurrencyShopItemComponent),
        typeof(Zalvevex.Purchases.CurrencyShopItemsListener),
        typeof(Zalvevex.Purchases.FreeCoinsAvailableComponent),
        typeof(Zalvevex.Purchases.FreeCoinsAvailableDateComponent),
        typeof(Zalvevex.Purchases.FreeCoinsAvailableListenerComponent),
        typeof(Zalvevex.Purchases.InAppStoreReadyComponent),
        typeof(Zalvevex.Purchases.PermanentShopItemComponent),
        typeof(Zalvevex.Purchases.PermanentShopItemsListener),
        typeof(Zalvevex.Purchases.TimeLeftToCoinsAdComponent),
        typeof(Zalvevex.Purchases.TimeLeftToFreeCoinsComponent),
        typeof(Zalvevex.Quality.QualityLevelComponent),
        typeof(Zalvevex.Quality.QualitySourceComponent),
        typeof(Zalvevex.Quests.ClaimedTimeComponent),
        typeof(Zalvevex.Quests.ClaimQuestRewardComponent),
        typeof(Zalvevex.Quests.CompleteQuestComponent),
        typeof(Zalvevex.Quests.HasFinishedStartingQuestsComponent),
        typeof(Zalvevex.Quests.LastQuestClaimedDateComponent),
        typeof(Zalvevex.Quests.LastQuestClaimedDateListenerComponent),
        typeof(Zalvevex.Quests.LastRerolledQuestComponent),
        typeof(Zalvevex.Quests.LastTimeQuestsVisibleDateComponent),
        typeof(Zalvevex.Quests.LastTimeQuestsVisibleDateListenerComponent),
        typeof(Zalvevex.Quests.NewQuestForcedComponent),
        typeof(Zalvevex.Quests.NextQuestAvailableDateComponent),
        typeof(Zalvevex.Quests.ProgressComponent),
        typeof(Zalvevex.Quests.QuestAssetComponent),
        typeof(Zalvevex.Quests.QuestComponent),
        typeof(Zalvevex.Quests.QuestGoalComponent),
        typeof(Zalvevex.Quests.QuestListenerComponent),
        typeof(Zalvevex.Quests.QuestParametersComponent),
        typeof(Zalvevex.Quests.QuestTierComponent),
        typeof(Zalvevex.Quests.StartingQuestsProgressComponent),
        typeof(Zalvevex.Quests.TimeToNextQuestComponent),
        typeof(Zalvevex.Quests.TimeToNextQuestListenerComponent),
        typeof(Zalvevex.RateUs.HasRatedUsComponent),
        typeof(Zalvevex.RateUs.LastRateUsShownDateComponent),
        typeof(Zalvevex.Revive.HasFreeReviveComponent),
        typeof(Zalvevex.Revive.ReviveCountdownComponent),
        typeof(Zalvevex.Revive.ReviveForAdRequestComponent),
        typeof(Zalvevex.Revive.ReviveForCurrencyRequestComponent),
        typeof(Zalvevex.Revive.ReviveForFreeRequestComponent),
        typeof(Zalvevex.Revive.RevivePriceComponent),
        typeof(Zalvevex.Revive.RevivesCountComponent),
        typeof(Zalvevex.Revive.RevivesForAdCountComponent),
        typeof(Zalvevex.Revive.RevivesForCurrencyCountComponent),
        typeof(Zalvevex.Revive.ReviveStateComponent),
        typeof(Zalvevex.Revive.ReviveStateListenerComponent),
        typeof(Zalvevex.Revive.UsedAdReviveComponent),
        typeof(Zalvevex.Revive.UsedFreeReviveComponent),
        typeof(Zalvevex.Revive.UsedGoldReviveComponent),
        typeof(Zalvevex.Round.CurrencyCollectedComponent),
        typeof(Zalvevex.Round.DistanceComponent),
        typeof(Zalvevex.Round.ExpGainedComponent),
        typeof(Zalvevex.Round.RoundsFinishedComponent),
        typeof(Zalvevex.Round.TimeComponent),
        typeof(Zalvevex.SaveRequestComponent),
        typeof(Zalvevex.User.UserIdComponent),
        typeof(Cyririx.Round.RoundComponent)
    };
}
