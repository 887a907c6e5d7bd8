/*
 * Tracks whether the player is on a first run, kept as a storage flag. When the first bonfire is
 * unlocked, it raises BonfireUnlocked and marks the bonfire as visited. It then sets the meta
 * starting biome to the first injected biome, clears the stored flag and saves the main menu as
 * the start state for later launches.
 */
using System.Collections.Generic;
using Zalvevex.Board;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class FirstRunService
    {
        [Inject]
        private readonly GameStateService _gameStateService;

        [Inject]
        private readonly Contexts _contexts;

        [Inject]
        private readonly List<Biome> _biomes;

        private readonly IStorageService _storage;
        private const string FIRST_RUN_CODE = "FIRST_RUN_FINISHED";
        
        public BetterEvent BonfireUnlocked = new BetterEvent(10);
        public bool IsFirstRun { get; private set; }
        public bool BonfireVisitied { get; private set; }

        protected FirstRunService(IStorageService storage, Contexts contexts)
        {
            _storage = storage;
            // A missing key counts as a first run, so BonfireVisitied starts false only on a first
            // run and true on any later one.
            IsFirstRun = storage.GetBool(FIRST_RUN_CODE, true);
            BonfireVisitied = !IsFirstRun;
        }
        
        public void FirstBonfireUnlocked(GameObject bonfire)
        {
            BonfireUnlocked.Invoke();
            BonfireVisitied = true;
            
            _contexts.meta.ReplaceStartingBiome(_biomes[0]);
            _storage.SetBool(FIRST_RUN_CODE, false);

            // Force start state to main menu.
            _gameStateService.SetStartState(GameState.MainMenu); 
        }

        public void FirstRunEnded()
        {
            // IsFirstRun stays true after a run ends only if no bonfire was unlocked during it.
            IsFirstRun = !BonfireVisitied;
        }
        
    }
}
