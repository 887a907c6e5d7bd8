/*
 * On entering the pre-gameplay state, snaps the camera target entity to the player's current
 * position.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.GameCamera
{
    public class ResetCameraTargetSystem : EnterGameStateSystem
    {
        public ResetCameraTargetSystem(Contexts contexts) : base(contexts, GameState.PreGameplay)
        {
            _contexts = contexts;
        }

        protected override void OnEnter(GameState previous)
        {
            CoreEntity player = _contexts.core.playerEntity;
            CoreEntity cameraTarget = _contexts.core.cameraTargetEntity;
            // Only position is replaced; speed and destination keep their last values until the
            // player next changes them.
            cameraTarget.ReplacePosition(player.position.value);
        }
    }
}
