/*
 * Answers skin queries and issues skin requests: whether a skin is unlocked or equipped, how many
 * skins are unlocked, and localized text. Unlock state is read from entities with UnlockedSkin in
 * the meta context. Unlocking and changing skins only create request entities. Inject must run
 * first, because it builds the list of drawable skins and their total rarity weight, which
 * UnlockRandomSkin uses for weighted draws.
 */
using Zenject;
using Zalvevex.Common;
using Zalvevex.Purchases;
using Zalvevex.Rarities;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zalvevex.UI.Ingame;
using Zalvevex.UI.GameOver;

namespace Zalvevex.Inventory.Skins
{
	public class SkinsService
	{
		[Inject] private readonly Contexts _contexts;
		[Inject] private readonly List<Rarity> _rarityData;
		[Inject] private readonly LocalizationService _localizationService;

		private List<PlayerSkin> _drawableSkins;
		private float _totalSkinsWeight;
		
		[Inject]
		void Inject(SkinConfig skinConfig)
		{
			// Skins flagged dontDrawInGacha are left out of random draws only; the other methods
			// still accept them.
			_drawableSkins = skinConfig.skins.Where(x => !x.dontDrawInGacha).ToList();
			CacheSkinsTotalWeight();
		}

		public void UnlockSkin(PlayerSkin skin)
		{
			// No request is created for a skin that already has an UnlockedSkin entity.
			if (!IsUnlocked(skin))
			{
				var request = _contexts.requests.CreateEntity();
				request.AddUnlockSkinRequest(skin);
			}
		}

		public void ChangeSkin(PlayerSkin skin)
		{
			_contexts.requests.CreateEntity().AddChangeSkinRequest(skin);
		}

		public bool MachesRarity(ShopItem shopItem, string target)
		{
			if (shopItem.item is SkinItem)
			{
				var rarity = ((SkinItem)shopItem.item).skin.rarity;

				// Rarities are compared by name string, not by reference.
				return rarity.name == target;
			}

			return false;
		}
		
		public int UnlockedSkinsCount()
		{
			var count = _contexts.meta.GetGroup(MetaMatcher.UnlockedSkin).count;
			return count;
		}
		
		public int UnlockedSkinsCount(string rarity)
		{
			var allEntities = _contexts.meta.GetGroup(MetaMatcher.UnlockedSkin);
			var entityList = allEntities.GetEntities().ToList();
			var count = entityList.FindAll(e => e.unlockedSkin.skin.rarity.name == rarity).Count();
			return count;
		}

		/// <summary>
		/// Items that are not skins count as unlocked.
		/// </summary>
		public bool IsUnlocked(ShopItem shopItem)
		{
			if (shopItem.item is SkinItem)
			{
				var unlockedSkinsGroup = _contexts.meta.GetGroup(MetaMatcher.UnlockedSkin);
				var unlockedSkins = unlockedSkinsGroup.GetEntities();
				foreach (var unlockedSkin in unlockedSkins)
				{
					var skin = ((SkinItem)shopItem.item).skin;
				
					if (unlockedSkin.unlockedSkin.skin == skin)
					{
						return true;
					}
				}
			}
			else
			{
				return true;
			}

			return false;
		}

		public bool IsUnlocked(PlayerSkin skin)
		{
			var unlockedSkinsGroup = _contexts.meta.GetGroup(MetaMatcher.UnlockedSkin);
			var unlockedSkins = unlockedSkinsGroup.GetEntities();
			foreach (var unlockedSkin in unlockedSkins)
			{
				if (unlockedSkin.unlockedSkin.skin == skin)
				{
					return true;
				}
			}

			return false;
		}

		public bool IsEquiped(PlayerSkin skin)
		{
			// This needs a player entity with currentEquippedSkin in the core context.
			var currentSkin = _contexts.core.playerEntity.currentEquippedSkin.value;
			return skin == currentSkin;
		}

		public PlayerSkin GetEquiped()
		{
			var currentSkin = _contexts.core.playerEntity.currentEquippedSkin.value;
			return currentSkin;
		}

		public PlayerSkin UnlockRandomSkin(out bool isNew)
		{
			var skin = DrawSkin(_drawableSkins);
			// isNew is read before UnlockSkin, since UnlockSkin skips skins that are already
			// unlocked.
			isNew = !IsUnlocked(skin);
			UnlockSkin(skin);
			return skin;
		}

		public Rarity GetRarityMap(PlayerSkin skin)
		{
			// Matches by config reference; List.Find returns null when no Rarity matches.
			return _rarityData.Find(r => r.config == skin.rarity);
		}

		private PlayerSkin DrawSkin(List<PlayerSkin> skins)
		{
			// This is a weighted pick over cumulative rarity weights. For example, with weights 5,
			// 3, 2 (total 10) and a sample of 6.5, the first skin fails (6.5 > 5), the sample
			// drops to 1.5, and 1.5 <= 3 selects the second skin.
			var sample = UnityEngine.Random.Range(0, _totalSkinsWeight);
			PlayerSkin selected = null;

			foreach (var skin in skins)
			{
				if (sample <= skin.rarity.weight)
				{
					selected = skin;
					break;
				}

				sample -= skin.rarity.weight;
			}

			return selected;
		}

		private void CacheSkinsTotalWeight()
		{
			if (_drawableSkins.Count == 0)
			{
				// An empty list would leave the total weight at 0 and make draws meaningless, so
				// construction fails here instead.
				throw new Exception("Skins config is empty!");
			}

			_totalSkinsWeight = 0;

			for (var i = 0; i < _drawableSkins.Count; i++)
			{
				_totalSkinsWeight += _drawableSkins[i].rarity.weight;
			}
		}
		
		public string GetLocalizedSkinName(PlayerSkin skin)
		{
			return _localizationService.GetLocalizedText(skin.name);
		}
		
		public string GetLocalizedDescription(PlayerSkin skin)
		{
			// The description key is the skin name plus the suffix "_desc".
			return _localizationService.GetLocalizedText($"{skin.name}_desc");
		}
		
		public string GetLocalizedRarity(Rarity rarity)
		{
			// The localized rarity name is wrapped in hyphens, for example "-Rare-".
			return $"-{_localizationService.GetLocalizedText(rarity.config.name)}-";
		}
	}
}
