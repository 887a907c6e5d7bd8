/*
 * Feature that runs the perk application system on entering gameplay.
 */
using Zalvevex.Effect.Perk;

namespace Zalvevex
{
    public class PerkSystem: InjectableFeature
    {
        public PerkSystem(Contexts contexts)
        {
            Add(new ApplyPerksSystem(contexts));
        }
    }
}
