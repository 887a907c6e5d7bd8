/*
 * Decides once, at initialization, whether the running game version is still supported. The result
 * is stored as a component on the meta game-version entity, which must already hold the
 * newest-version flag, the version strings and the force date.
 */
using System;
using Entitas;

namespace Zalvevex.GameVersion
{
    public class InitIsVersionSupportedSystem : IInitializeSystem
    {
        private Contexts _contexts;

        public InitIsVersionSupportedSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            var gameVersionEntity = _contexts.meta.gameVersionEntity;
            gameVersionEntity.AddIsGameVersionSupported(IsVersionSupported(gameVersionEntity));
        }

        private bool IsVersionSupported(MetaEntity gameVersionEntity)
        {
            // The newest version is always supported, so no parsing happens in that case.
            if (gameVersionEntity.isNewestVersion.value)
            {
                return true;
            }
            var currentVersion = gameVersionEntity.gameVersion.value;
            var newestVersion = gameVersionEntity.newestVersion.value;
            var previousVersion = gameVersionEntity.previousVersion.value;
            var forceDate = gameVersionEntity.newestVersionForceDate.value;

            var currentVersionDigits = currentVersion.Split('.');
            var newestVersionDigits = newestVersion.Split('.');
            var previousVersionDigits = previousVersion.Split('.');

            // Compares dotted parts pairwise, up to the shorter of current and previous. Fails if
            // current and newest have different part counts or if any part is not an integer. For
            // current "1.3.0" and previous "1.2.5", the loop breaks at 3>2. For current "1.1.9",
            // it fails at 1<2.
            for(var i = 0; i < currentVersionDigits.Length && i < previousVersionDigits.Length; i++)
            {
                if (currentVersionDigits.Length != newestVersionDigits.Length)
                {
                    return false;
                }

                if (!int.TryParse(currentVersionDigits[i], out var current))
                {
                    return false;
                }
                
                if (!int.TryParse(newestVersionDigits[i], out var newest))
                {
                    return false;
                }
                
                if (!int.TryParse(previousVersionDigits[i], out var previous))
                {
                    return false;
                }

                if (current > previous)
                {
                    break;
                }

                if (current < previous)
                {
                    return false;
                }
            }

            // Reached when current is newer than or equal to previous. Such a version is supported
            // only until the force date, measured by UnbiasedTime.
            return UnbiasedTime.Instance.Now() < forceDate;
        }
    }
}
