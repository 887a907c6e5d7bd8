using Entitas;

namespace Zalvevex.Sound
{
    // Gives the player the character sounds of the skin it starts with.
    public class InitSoundControllersSystem : IInitializeSystem
    {
        readonly Contexts _contexts;

        public InitSoundControllersSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            var player = _contexts.core.playerEntity;
            if (player != null && player.hasCurrentEquippedSkin)
            {
                player.ReplaceCharacterSoundsSet(new CharacterSoundsSet(player.currentEquippedSkin.value.soundSet));
            }
        }
    }
}
