/*
 * Marks whether the installed version equals the newest one by exact string comparison, so "1.2"
 * against "1.2.0" counts as not newest. GameVersion and NewestVersion must already exist.
 */
using Entitas;

namespace Zalvevex.GameVersion
{
    public class InitIsNewestVersionSystem : IInitializeSystem
    {
        private Contexts _contexts;

        public InitIsNewestVersionSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            var gameVersionEntity = _contexts.meta.gameVersionEntity;
            gameVersionEntity.AddIsNewestVersion(
                gameVersionEntity.gameVersion.value == gameVersionEntity.newestVersion.value
            );
        }
    }
}
