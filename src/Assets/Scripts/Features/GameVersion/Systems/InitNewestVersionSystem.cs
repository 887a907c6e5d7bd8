/*
 * Adds the newest published version from remote settings to the game version entity, falling back
 * to "0.0.0" when the key is absent, which makes the newest-version check false for any other
 * installed version.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.GameVersion
{
    public class InitNewestVersionSystem : IInitializeSystem
    {
        private Contexts _contexts;

        public InitNewestVersionSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.gameVersionEntity.AddNewestVersion(RemoteSettings.GetString("newestGameVersion", "0.0.0"));

        }
    }
}
