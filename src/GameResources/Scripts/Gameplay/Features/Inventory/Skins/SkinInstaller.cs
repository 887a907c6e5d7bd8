/*
 * Zenject installer that binds the rarity map, the skin config and one shared SkinsService for
 * injection.
 */
using System.Collections.Generic;
using Zenject;
using UnityEngine;
using Zalvevex.Rarities;
using Zalvevex.Inventory.Skins;

namespace Zalvevex
{
	[CreateAssetMenu(menuName = "Skin/Installer")]
	public class SkinInstaller : ScriptableObjectInstaller
	{
		public SkinConfig skinConfig;
		public List<Rarity> rarityMap;

		public override void InstallBindings()
		{
			Container.BindInstance(rarityMap).AsSingle();
			// The sort runs in place before binding, so anything that injects SkinConfig sees the
			// highest-weight skins first.
			skinConfig.SortSkinsByRarity();
			Container.BindInstance(skinConfig).AsSingle();
			Container.Bind<SkinsService>().AsSingle();
		}
	}
}
