/*
 * Adds the previous published version from remote settings to the game version entity, using
 * "0.0.0" when the key is absent.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.GameVersion
{
    public class InitPreviousVersionSystem : IInitializeSystem
    {
        private Contexts _contexts;

        public InitPreviousVersionSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.gameVersionEntity.AddPreviousVersion(RemoteSettings.GetString("previousGameVersion", "0.0.0"));
        }
    }
}
