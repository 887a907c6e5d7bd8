/*
 * Feature wrapping the single system that applies level modifier requests to the player.
 */
using Zalvevex.Effect.LevelModifier;

namespace Zalvevex.Effect
{
    public class LevelModifierSystem : InjectableFeature
    {
        public LevelModifierSystem(Contexts contexts)
        {
            Add(new ConsumeLevelModifierRequestSystem(contexts));
        }
    }
}
