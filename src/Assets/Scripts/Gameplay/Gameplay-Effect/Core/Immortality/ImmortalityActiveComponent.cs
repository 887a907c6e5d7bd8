/*
 * Unique flag on the core context marking that immortality is active.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.Immortality
{
	[Core, Unique]
	public class ImmortalityActiveComponent : IComponent
	{
	}
}
