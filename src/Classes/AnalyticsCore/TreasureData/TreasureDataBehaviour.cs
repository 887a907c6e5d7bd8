/*
 * Drives the injected provider from Unity lifecycle hooks. Events are uploaded when the
 * application pauses. The session is ended on game restart and again when this object is
 * destroyed.
 */
namespace Zalvevex.Analytics.TreasureData {
    using UnityEngine;
    using Zenject;

    public class TreasureDataBehaviour : MonoBehaviour, IGameRestart {
        [Inject] private ITDProvider _tdProvider;

        private void OnApplicationPause(bool pauseStatus) {
            // Only pausing triggers an upload; resuming, with pauseStatus false, does nothing.
            if (pauseStatus) {
                _tdProvider.UploadEvents();
            }
        }

        public void OnGameRestart() {
            _tdProvider.EndSession();
        }

        private void OnDestroy() {
            _tdProvider.EndSession();
        }
    }
}
