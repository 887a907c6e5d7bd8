/*
 * Creates or updates the unique game version entity with Application.version. The other version
 * systems add their components to this entity, so it must run first.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.GameVersion
{
    public class InitGameVersionSystem : IInitializeSystem
    {
        private Contexts _contexts;

        public InitGameVersionSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceGameVersion(Application.version);
        }
    }
}
