/*
 * Unique flag on the core context marking that invincibility is active.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.Invincibility
{
	[Core, Unique]
	public class InvincibilityActiveComponent : IComponent
	{
	}
}
