/*
 * Broadcasts a game restart in two steps. First, each IGameRestart component found on any
 * GameObject is called directly. Then the static GameRestart event fires for subscribers that are
 * not components.
 */
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex
{
    public class GameRestartService
    {
        public static BetterEvent GameRestart = new BetterEvent(10);

        public void RestartNow()
        {
            // FindObjectsOfTypeAll also returns inactive objects, so listeners on hidden objects
            // are restarted too.
            GameObject[] allGos = Resources.FindObjectsOfTypeAll<GameObject>();
            foreach (var go in allGos)
            {
                var listeners = go.GetComponents<IGameRestart>();
                if (listeners != null)
                {
                    foreach (var listener in listeners)
                    {
                        if (listener != null)
                            listener.OnGameRestart();
                    }
                }
            }

            GameRestart.Invoke();
        }
    }
}
