/*
 * Stores on the game version entity the date, read from remote settings, after which the newest
 * version is forced.
 */
using System;
using Entitas;
using UnityEngine;

namespace Zalvevex.GameVersion
{
    public class InitNewestVersionForceDateSystem : IInitializeSystem
    {
        private Contexts _contexts;

        public InitNewestVersionForceDateSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.gameVersionEntity.AddNewestVersionForceDate(GetForceDateTime());
        }

        private static DateTime GetForceDateTime()
        {
            var forceDateStr = RemoteSettings.GetString("newestVersionForceDate", null);
            // A missing key yields DateTime.MaxValue, a date that is never reached. DateTime.Parse
            // uses the current culture and throws on text it cannot parse.
            var forceDate = forceDateStr != null ? DateTime.Parse(forceDateStr) : DateTime.MaxValue;
            return forceDate;
        }
    }
}
