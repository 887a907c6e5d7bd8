/*
 * Top-level audio feature that runs the sound-effect systems before the music systems.
 */
namespace Zalvevex
{
    public class SoundsSystem : InjectableFeature
    {
        public SoundsSystem(Contexts contexts)
        {
            Add(new SfxSystem(contexts));
            Add(new MusicSystem(contexts));
        }
    }
}
