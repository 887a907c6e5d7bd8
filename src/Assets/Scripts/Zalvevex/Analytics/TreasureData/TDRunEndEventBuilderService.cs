/*
 * Builds the run-end event from meta, core and analytics state at the moment of the call. It
 * covers biomes, distance, equipped skin and score, plus currency and experience earned, split
 * between the run and quests. It also records kills, death cause, booster pickups and continues.
 * The dictionary is allocated once with room for 24 entries, cleared on each call and returned as
 * the same instance every time.
 */
using System.Collections.Generic;
using Entitas;
using MiniJSON;
using Zalvevex.Common;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using Zalvevex.Revive;
using UnityEngine;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class TDRunEndEventBuilderService
	{
		private Dictionary<string, object> _runEndColums;

		private Contexts _contexts;

		[Inject]
		private readonly ExperienceService _experienceService;

		[Inject]
		private readonly SkinsService _skinsService;

		[Inject]
		private readonly CurrencyService _currencyService;

		[Inject]
		private readonly ReviveService _reviveService;

		/// <summary>
		/// Group of analytics entities carrying quest totals, read at build time for the quest
		/// parts of the currency and experience columns.
		/// </summary>
		private IGroup<AnalyticsEntity> _questData;

		private const string Common = "Common";

		private const string Rare = "Rare";

		private const string Epic = "Epic";

		[Inject]
		private void Inject(Contexts contexts)
		{
			this._runEndColums = new Dictionary<string, object>(24);
			this._contexts = contexts;
			// The group is fetched once at injection; Entitas keeps it updated as entities gain or
			// lose the component.
			this._questData = this._contexts.analytics.GetGroup(AnalyticsMatcher.TDQuestData);
		}

		public Dictionary<string, object> BuildEvent()
		{
			this._runEndColums.Clear();
			string value = TreasureDataEventNames.runEnd;
			this._runEndColums.Add(TreasureDataEventKeys.eventName, value);
			string value2 = this._contexts.meta.userId.value;
			this._runEndColums.Add(TreasureDataEventKeys.playerId, value2);
			int value3 = this._experienceService.GetCurrentMetaLevel();
			this._runEndColums.Add(TreasureDataEventKeys.playerLevel, value3);
			string name = this._contexts.meta.startingBiome.value.name;
			this._runEndColums.Add(TreasureDataEventKeys.biomeStart, name);
			string name2 = this._contexts.meta.currentBiome.value.name;
			this._runEndColums.Add(TreasureDataEventKeys.biomeEnd, name2);
			// Distance, collected currency and gained experience come from the meta context's
			// round entity.
			float value4 = this._contexts.meta.roundEntity.distance.value;
			this._runEndColums.Add(TreasureDataEventKeys.runDistance, value4);
			string name3 = this._skinsService.GetEquiped().name;
			this._runEndColums.Add(TreasureDataEventKeys.skinUsed, name3);
			SecureInt value5 = this._contexts.core.playerEntity.level.value;
			this._runEndColums.Add(TreasureDataEventKeys.score, value5.Value);
			// Requires at least one quest data entity, since indexing an empty array throws; only
			// the first one is read.
			AnalyticsEntity analyticsEntity = this._questData.GetEntities()[0];
			TDQuestDataComponent tDQuestData = analyticsEntity.tDQuestData;
			int value6 = this._currencyService.OwnedSCCurrency();
			this._runEndColums.Add(TreasureDataEventKeys.scOwned, value6);
			// Soft currency earned sums the run pickups and the quest rewards, each 0 when absent:
			// 80 collected plus 120 from quests gives a total of 200.
			int value7 = (!this._contexts.meta.roundEntity.hasCurrencyCollected) ? 0 : this._contexts.meta.roundEntity.currencyCollected.value;
			int num = (tDQuestData == null) ? 0 : tDQuestData.questSc;
			int value8 = num + value7;
			this._runEndColums.Add(TreasureDataEventKeys.scEarnedTotal, value8);
			this._runEndColums.Add(TreasureDataEventKeys.scEarnedQuest, num);
			this._runEndColums.Add(TreasureDataEventKeys.scCollectedRun, value7);
			// Experience follows the same run and quest split, with 0 when the expGained component
			// is missing.
			int value9 = (!this._contexts.meta.roundEntity.hasExpGained) ? 0 : this._contexts.meta.roundEntity.expGained.value;
			int num2 = (tDQuestData == null) ? 0 : tDQuestData.questXp;
			int value10 = num2 + value9;
			this._runEndColums.Add(TreasureDataEventKeys.xpGainedTotal, value10);
			this._runEndColums.Add(TreasureDataEventKeys.xpGainedRun, value9);
			this._runEndColums.Add(TreasureDataEventKeys.xpGainedQuest, num2);
			SecureInt value11 = this._contexts.meta.experience.value;
			this._runEndColums.Add(TreasureDataEventKeys.xpCurrent, value11.Value);
			int value12 = this._experienceService.GetRequiredExpForNextLevel();
			this._runEndColums.Add(TreasureDataEventKeys.xpRequired, value12);
			int value13 = this._contexts.core.playerEntity.enemiesKilledCount.value;
			this._runEndColums.Add(TreasureDataEventKeys.enemiesKilled, value13);
			// The death reason reads the damage type on the player's killed component, so the
			// player entity must carry that component.
			string tdAnalyticsName = this._contexts.core.playerEntity.killed.damageType.tdAnalyticsName;
			this._runEndColums.Add(TreasureDataEventKeys.deathReason, tdAnalyticsName);
			int value14 = this._contexts.meta.extraLifeCount.value;
			this._runEndColums.Add(TreasureDataEventKeys.boosterLifeCollected, value14);
			int value15 = this._contexts.meta.levelModifierCount.value;
			this._runEndColums.Add(TreasureDataEventKeys.boosterLevelCollected, value15);
			int value16 = this._contexts.meta.invincibilityCount.value;
			this._runEndColums.Add(TreasureDataEventKeys.boosterRageCollected, value16);
			// The revive service supplies the soft-currency continues, both the count and the
			// total price. Ad continues come from the meta counter.
			int sCRevivesCount = this._reviveService.GetSCRevivesCount();
			this._runEndColums.Add(TreasureDataEventKeys.continueSCCount, sCRevivesCount);
			int totalRevivePrice = this._reviveService.GetTotalRevivePrice();
			this._runEndColums.Add(TreasureDataEventKeys.continueSCCost, totalRevivePrice);
			int value17 = this._contexts.meta.revivesForAdCount.value;
			this._runEndColums.Add(TreasureDataEventKeys.continueADCount, value17);
			int value18 = (tDQuestData == null) ? 0 : tDQuestData.questsCompleted.Count;
			this._runEndColums.Add(TreasureDataEventKeys.questsCompletedCount, value18);
			// Completed quest names are serialized as a JSON array string; with no quest data, an
			// empty string is stored.
			string value19 = (tDQuestData == null) ? string.Empty : Json.Serialize(tDQuestData.questsCompleted);
			this._runEndColums.Add(TreasureDataEventKeys.questsCompletedIds, value19);
			return this._runEndColums;
		}
	}
}
