/*
 * Unique core component holding the single invincibility view, which receives indicator updates in
 * whole cycles.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.Invincibility
{
	[Core, Unique]
	public class InvincibilityViewComponent : IComponent
	{
		public IInvincibilityView instance;
	}

	public interface IInvincibilityView
	{
		void SetIndicator(int duration);
        
		void UpdateIndicator(int sessionTimeLeft);
	}
}
