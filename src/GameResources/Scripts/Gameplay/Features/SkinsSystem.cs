/*
 * Feature that groups the meta skin systems and the UI skin systems, and runs them in that order.
 */
using Entitas;
using Zalvevex.Inventory.Skins;

namespace Zalvevex
{
    public class SkinsSystem : InjectableFeature
    {
        public SkinsSystem(Contexts contexts) : base("Skins System")
        {
            Add(new MetaSkinSystem(contexts));
            Add(new UiSkinSystem(contexts));
        }
    }
}
