/*
 * Holds every skin asset, finds a skin by asset name (null if no name matches), and sorts the list
 * by rarity weight, highest first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex
{
	[CreateAssetMenu(menuName = "Skin/Config")]
	public class SkinConfig : ScriptableObject
	{
		public List<PlayerSkin> skins;

		public PlayerSkin GetSkin(string name)
		{
			return skins.Find(s => s.name.Equals(name));
		}

		public void SortSkinsByRarity()
		{
			skins.Sort((a, b) => b.rarity.weight.CompareTo(a.rarity.weight));
		}
	}
}
