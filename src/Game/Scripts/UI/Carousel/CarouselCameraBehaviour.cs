/*
 * Ties a swiper and its camera to a Window's visibility. Opening the window enables the swiper
 * component and activates its camera's GameObject, and closing disables both.
 */
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex.UI.Carousel
{
    [RequireComponent(typeof(Window))]
    public class CarouselCameraBehaviour : MonoBehaviour
    {
        public HorizontalSwiper swiper;

        private Window _window;

        private void Awake()
        {
            _window = GetComponent<Window>();
            _window.Closed.Add(Close);
            _window.Opened.Add(Open);
        }

        private void Open()
        {
            EnableSwiperCamera(true);
        }

        public void Close()
        {
            EnableSwiperCamera(false);
        }

        private void EnableSwiperCamera(bool isEnabled)
        {
            // With no swiper assigned, opening and closing do nothing.
            if (swiper != null)
            {
                swiper.enabled = isEnabled;
                swiper.assosiatedCamera.gameObject.SetActive(isEnabled);
            }
        }
    }
}
