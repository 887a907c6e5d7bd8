/*
 * Core component holding an indicator view that immortality systems update with the time left and
 * hide when the timer ends.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.Immortality
{
	[Core]
	public class ImmortalityViewComponent : IComponent
	{
		public IIndicatorView instance;
	}

	public interface IIndicatorView
	{
		void SetIndicator(float duration);
        
		void UpdateIndicator(float sessionTimeLeft);
		void RemoveIndicator();
	}
}
