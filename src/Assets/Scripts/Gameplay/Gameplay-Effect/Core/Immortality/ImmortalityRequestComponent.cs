/*
 * Request for immortality lasting duration, read by ConsumeImmortalityRequestSystem.
 */
using Entitas;

namespace Zalvevex.Effect.Immortality
{
	[Requests]
	public class ImmortalityRequestComponent : IComponent
	{
		public float duration;
	}
}
