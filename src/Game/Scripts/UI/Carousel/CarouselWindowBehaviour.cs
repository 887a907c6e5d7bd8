/*
 * Shows the swiper's GameObject while the window is open and hides it when the window closes.
 * Awake sets the starting state from the window's IsActive, so the swiper matches the window
 * before any Opened or Closed event arrives.
 */
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex.UI.Carousel
{
    [RequireComponent(typeof(Window))]
    public class CarouselWindowBehaviour : MonoBehaviour
    {
        public HorizontalSwiper swiper;

        private Window _window;

        void Awake()
        {
            _window = GetComponent<Window>();
            _window.Closed.Add(Close);
            _window.Opened.Add(Open);
            EnableSwiper(_window.IsActive);
        }

        void Open()
        {
            EnableSwiper(true);
        }

        public void Close()
        {
            EnableSwiper(false);
        }

        private void EnableSwiper(bool isEnabled)
        {
            swiper.gameObject.SetActive(isEnabled);
        }

        private void EnableSwiperCamera(bool isEnabled)
        {
            if (swiper != null)
            {
                swiper.enabled = isEnabled;
                swiper.assosiatedCamera.gameObject.SetActive(isEnabled);
            }
        }
    }
}
