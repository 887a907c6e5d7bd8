/*
 * Core component that holds the skin an entity currently has equipped.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
	[Core]
	public class CurrentEquippedSkinComponent : IComponent
	{
		public PlayerSkin value;
	}
}
