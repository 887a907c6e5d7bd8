/*
 * Flattens the curved-world effect while its window is open and restores the bend when the window
 * closes. Either step does nothing when no CurvedWorld_Controller instance exists.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using VacuumShaders.CurvedWorld;

namespace Zalvevex
{
    [RequireComponent(typeof(Window))]
    public class WindowCurvedWorldBehaviour : MonoBehaviour
    {
        private Window _window;

        void Awake()
        {
            _window = GetComponent<Window>();
            _window.Closed.Add(Close);
            _window.Opened.Add(Open);
        }

        void Open()
        {
            if(CurvedWorld_Controller.get != null)
            {
                CurvedWorld_Controller.get.DisableBend();
            }
        }

        public void Close()
        {
            if(CurvedWorld_Controller.get != null)
            {
                CurvedWorld_Controller.get.EnableBend();
            }
        }
    }
}
