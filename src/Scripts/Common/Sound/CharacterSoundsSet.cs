/*
 * Wraps a sounds-set config that is fixed at construction in a read-only field.
 */
namespace Zalvevex.Sound
{
    public class CharacterSoundsSet
    {
        public readonly CharacterSoundsSetConfig config;

        public CharacterSoundsSet(CharacterSoundsSetConfig config)
        {
            this.config = config;
        }
    }
}
