/*
 * Each time PreGameplay is entered while BonfireVisitied is false, the player is reset to face
 * forward. Coming from Preboot, the round is also reset. From any other state, the camera is
 * recentred and a board rebuild is requested.
 */
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.FirstRun {
public class InitTrainingRunSystem : EnterGameStateSystem {
    [Inject] private PlayerService _playerService;
    [Inject] private FirstRunService _firstRunService;
    [Inject] private readonly BoardService _boardService;
    [Inject] private readonly RoundService _roundService;

    public InitTrainingRunSystem(Contexts contexts) : base(contexts, GameState.PreGameplay) {
        _contexts = contexts;
    }

    protected override void OnEnter(GameState previous) {
        if (_firstRunService.BonfireVisitied)
            return;

        ResetPlayer(_contexts.core.playerEntity);
        ResetEnvironment(previous);
        if (previous == GameState.Preboot)
            _roundService.ResetRound();
    }

    private void ResetEnvironment(GameState previous) {
        if (previous != GameState.Preboot) {
            ResetCamera();

            // The board is not rebuilt here. This only creates a RebuildBoardRequest flag entity
            // in the requests context.
            _contexts.requests.CreateEntity().isRebuildBoardRequest = true;
        }
    }

    private void ResetCamera() {
        _contexts.core.cameraTargetEntity.ReplaceMovementDestination(Vector3.zero);
    }

    protected void ResetPlayer(CoreEntity playerEntity) {
        _playerService.ResetPlayer(playerEntity);
        // Both the rotation and the rotation target are set, so the player does not turn back
        // toward an old target.
        playerEntity.ReplaceRotation(Vector3.forward);
        playerEntity.ReplaceRotationTarget(Vector3.forward);
    }
}
}
