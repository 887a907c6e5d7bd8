/*
 * Once at startup, creates the camera target entity from the scene object tagged CameraTarget,
 * starting it at the player's position and speed.
 */
using Entitas;
using UnityEngine;
using DG.Tweening;

namespace Zalvevex.GameCamera
{
    public class InitCameraTargetSystem : IInitializeSystem
    {
        readonly Contexts _contexts;

        public InitCameraTargetSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            GameObject target = GameObject.FindGameObjectWithTag("CameraTarget");
            // Requires the player entity to exist before initialization, since its position and
            // speed are read here.
            CoreEntity player = _contexts.core.playerEntity;


            CoreEntity entity = _contexts.core.CreateEntity();
            entity.AddActor(target.GetComponent<IActor>());
            entity.ReplacePosition(player.position.value);
            entity.ReplaceSpeed(player.speed.value);
            entity.AddMovementEase(Ease.Linear);
            entity.isCameraTarget = true;
        }
    }
}
