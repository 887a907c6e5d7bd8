/*
 * Turns on scene-wide linear fog with the inspector color and distances while its window is open,
 * and turns fog off again when the window closes.
 */
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex
{

    [RequireComponent(typeof(Window))]
    public class SkinWindowFogBehaviour : MonoBehaviour
    {
        public Color carouselFogColor;
        public float carouselFogStart;
        public float carouselFogEnd;

        private Window _window;

        void Awake()
        {
            _window = GetComponent<Window>();
            _window.Closed.Add(Close);
            _window.Opened.Add(Open);
        }

        public void Open()
        {
            RenderSettings.fogMode = FogMode.Linear;
            RenderSettings.fogColor = carouselFogColor;
            RenderSettings.fogStartDistance = carouselFogStart;
            RenderSettings.fogEndDistance = carouselFogEnd;
            RenderSettings.fog = true;
        }
        
        public void Close()
        {
            // Only the fog flag is reset; the fog mode, color and distances keep the carousel
            // values until something else changes them.
            RenderSettings.fog = false;
        }
    }
}
