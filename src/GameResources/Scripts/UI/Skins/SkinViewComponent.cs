/*
 * Holds a skin view, which is used both to change the player's skin and to refresh skin UI.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
	[Ui]
	public class SkinViewComponent : IComponent
	{
		public ISkinView instance;
	}
}
