using UnityEngine;

namespace Zalvevex.Common
{
    // Stops game time while something (a full-screen ad) covers the game, and restores it after.
    public static class PauseManager
    {
        private static bool _paused;
        private static float _timeScale = 1f;

        public static void SetPause(bool paused)
        {
            if (paused == _paused)
            {
                return;
            }
            _paused = paused;
            if (paused)
            {
                _timeScale = Time.timeScale;
            }
            Time.timeScale = paused ? 0f : _timeScale;
        }
    }
}
