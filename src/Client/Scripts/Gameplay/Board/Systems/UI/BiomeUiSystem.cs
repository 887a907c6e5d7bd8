/*
 * Groups ShowBiomeVisitedWindowSystem and BonfireVisitedSystem into one feature, executed in the
 * order they are added.
 */
using Zenject;

namespace Zalvevex.Board
{
    public class BiomeUiSystem : InjectableFeature
    {
        public BiomeUiSystem(Contexts contexts) : base("Biome Ui System")
        {
            Add(new ShowBiomeVisitedWindowSystem(contexts));
            Add(new BonfireVisitedSystem(contexts));
        }
    }
}
