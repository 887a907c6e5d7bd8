/*
 * Builds the session start or end event. It records the user id, meta level and experience,
 * unlocked skin counts by rarity, owned soft currency and the music and sound effect settings. The
 * dictionary is allocated once, cleared on each call and returned as the same instance every time.
 */
using System.Collections.Generic;
using Zalvevex.Common;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using Zalvevex.Sound;
using TD;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class TDSessionEventBuilderService
	{
		private Dictionary<string, object> _sessionColums;

		private Contexts _contexts;

		[Inject]
		private readonly ExperienceService _experienceService;

		[Inject]
		private readonly SkinsService _skinsService;

		[Inject]
		private readonly CurrencyService _currencyService;

		[Inject]
		private readonly MusicService _musicService;

		[Inject]
		private readonly SfxService _sfxService;

		private const string Common = "Common";

		private const string Rare = "Rare";

		private const string Epic = "Epic";

		private const string On = "on";

		private const string Off = "off";

		[Inject]
		private void Inject(Contexts contexts)
		{
			this._sessionColums = new Dictionary<string, object>(14);
			this._contexts = contexts;
		}

		public Dictionary<string, object> BuildEvent(bool isStart)
		{
			this._sessionColums.Clear();
			// isStart picks the event name: true gives the session start name, false the session
			// end name.
			string value = (!isStart) ? TreasureDataEventNames.sessionsEnd : TreasureDataEventNames.sessionStart;
			this._sessionColums.Add(TreasureDataEventKeys.eventName, value);
			string value2 = this._contexts.meta.userId.value;
			this._sessionColums.Add(TreasureDataEventKeys.playerId, value2);
			// The new-install flag is added only to start events, taken from the TreasureData
			// SDK's first-run check.
			if (isStart)
			{
				bool value3 = TD.TreasureData.Instance.IsFirstRun();
				this._sessionColums.Add(TreasureDataEventKeys.newInstall, value3);
			}
			int value4 = this._experienceService.GetCurrentMetaLevel();
			this._sessionColums.Add(TreasureDataEventKeys.playerLevel, value4);
			SecureInt value5 = this._contexts.meta.experience.value;
			// Experience is unwrapped from SecureInt; the requirement for the next level comes
			// from the experience service.
			this._sessionColums.Add(TreasureDataEventKeys.xpCurrent, value5.Value);
			int value6 = this._experienceService.GetRequiredExpForNextLevel();
			this._sessionColums.Add(TreasureDataEventKeys.xpRequired, value6);
			int value7 = this._skinsService.UnlockedSkinsCount();
			this._sessionColums.Add(TreasureDataEventKeys.skinsTotal, value7);
			// The rarity names match the constants used by the other builders.
			int value8 = this._skinsService.UnlockedSkinsCount("Common");
			this._sessionColums.Add(TreasureDataEventKeys.skinsCommon, value8);
			int value9 = this._skinsService.UnlockedSkinsCount("Rare");
			this._sessionColums.Add(TreasureDataEventKeys.skinsRare, value9);
			int value10 = this._skinsService.UnlockedSkinsCount("Epic");
			this._sessionColums.Add(TreasureDataEventKeys.skinsEpic, value10);
			int value11 = this._currencyService.OwnedSCCurrency();
			this._sessionColums.Add(TreasureDataEventKeys.scOwned, value11);
			// Audio settings are stored as "on" or "off" strings, not booleans.
			string value12 = (!this._musicService.IsEnabled) ? "off" : "on";
			this._sessionColums.Add(TreasureDataEventKeys.parametersMusic, value12);
			string value13 = (!this._sfxService.IsEnabled) ? "off" : "on";
			this._sessionColums.Add(TreasureDataEventKeys.parametersSFX, value13);
			return this._sessionColums;
		}
	}
}
