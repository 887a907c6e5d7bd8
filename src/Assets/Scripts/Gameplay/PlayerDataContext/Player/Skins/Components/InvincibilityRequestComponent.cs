/*
 * Request for invincibility lasting duration, truncated to whole cycles when consumed.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
	[Requests]
	public class InvincibilityRequestComponent : IComponent
	{
		public float duration;
	}
}
