/*
 * Feature bundling the camera target systems: initialize the target, reset it on pre-gameplay,
 * then follow the player's speed and destination.
 */
using Entitas;
using Zenject;

namespace Zalvevex
{
    public class CameraSystem : InjectableFeature
    {
        public CameraSystem(Contexts contexts)
        {
            Add(new GameCamera.InitCameraTargetSystem(contexts));
            Add(new GameCamera.ResetCameraTargetSystem(contexts));
            Add(new GameCamera.UpdateCameraTargetSpeedSystem(contexts));
            Add(new GameCamera.MoveCameraTargetSystem(contexts));
        }
    }
}
