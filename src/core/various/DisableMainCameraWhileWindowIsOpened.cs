/*
 * Switches the camera tagged MainCamera off while the attached Window is open and back on when it
 * closes, through handlers added to the Window's Opened and Closed hooks in Awake; the camera is
 * looked up once there.
 */
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex.UI
{
    [RequireComponent(typeof(Window))]
    public class DisableMainCameraWhileWindowIsOpened : MonoBehaviour
    {
        Window _window;
        private Camera _mainCamera;

        void Awake()
        {
            _window = GetComponent<Window>();
            _window.Opened.Add(OnWindowOpened);
            _window.Closed.Add(OnWindowClosed);

            _mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        }
        private void OnWindowClosed()
        {
            _mainCamera.gameObject.SetActive(true);
        }

        void OnWindowOpened()
        {
            _mainCamera.gameObject.SetActive(false);
        }
    }
}
