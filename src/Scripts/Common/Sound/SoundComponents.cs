/*
 * Core components: a data-less biome sound timer flag and the character sounds set built from the
 * player's skin.
 */
using Entitas;

namespace Zalvevex.Sound
{
    [Core]
    public class BiomeSoundTimerComponent : IComponent
    {
    }

    [Core]
    public class CharacterSoundsSetComponent : IComponent
    {
        public CharacterSoundsSet value;
    }
}
