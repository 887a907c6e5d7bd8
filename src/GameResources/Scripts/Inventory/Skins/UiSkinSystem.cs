/*
 * Feature named "UI Skin System" that runs UpdateSkinViewSystem.
 */
using Entitas;

namespace Zalvevex.Inventory.Skins
{
	public class UiSkinSystem : InjectableFeature
	{
		public UiSkinSystem(Contexts contexts) : base("UI Skin System")
		{
			Add(new UpdateSkinViewSystem(contexts));
		}
	}
}
