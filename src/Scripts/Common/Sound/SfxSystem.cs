/*
 * Groups the sound-effect ECS systems into one injectable feature: controller setup, skin-change
 * updates, currency, fire loop, pickup and biome sounds, added in that order.
 */
namespace Zalvevex
{
    public class SfxSystem : InjectableFeature
    {
        public SfxSystem(Contexts contexts)
        {
            Add(new Sound.InitSoundControllersSystem(contexts));
            Add(new Sound.InitControllerOnSkinChangeSystem(contexts));
            Add(new Sound.PlayCurrencySpentSoundSystem(contexts));
            Add(new Sound.PlayFireLoopSystem(contexts));
            Add(new Sound.PickedPickupSoundSystem(contexts));
            Add(new BiomeSfxSystem(contexts));
        }
    }
}
