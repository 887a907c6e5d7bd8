/*
 * Whenever the Gameplay state is exited while FirstRunService reports a first run, FirstRunEnded
 * is called on it.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.FirstRun {
public class RunEndedSystem : ExitGameStateSystem {
    [Inject] private FirstRunService _firstRunService;

    public RunEndedSystem(Contexts contexts) : base(contexts, GameState.Gameplay) {
        _contexts = contexts;
    }

    protected override void OnExit(GameState previous) {
        if (_firstRunService.IsFirstRun) {
            _firstRunService.FirstRunEnded();
        }
    }
}
}
