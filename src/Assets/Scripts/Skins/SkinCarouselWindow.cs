/*
 * Sets up the skin carousel. On awake it moves the player's default skin to the front of the
 * configured skin list and fills the swiper from that list. Each time the window opens, it centers
 * the swiper on the equipped skin.
 */
using System.Linq;
using Zalvevex.Common.GUI;
using Zalvevex.Inventory.Skins;
using Zalvevex.UI.Carousel;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Window))]
    public class SkinCarouselWindow : MonoBehaviour
    {
        public HorizontalSwiper swiper;
        [Inject] private readonly SkinConfig _skinConfig;
        [Inject] private readonly SkinsService _skinService;
        [Inject] private readonly PlayerConfig _playerConfig;

        private Window _window;

        void Awake()
        {
            _window = GetComponent<Window>();
            _window.Opened.Add(Opened);
            
            // Edits the injected config list itself, so every holder of that list sees the default
            // skin first. If the default skin wasn't in the list, Remove does nothing and Insert
            // still adds it.
            _skinConfig.skins.Remove(_playerConfig.defaultSkin);
            _skinConfig.skins.Insert(0, _playerConfig.defaultSkin);

            swiper.PopulateContainer(_skinConfig.skins.Cast<ScriptableObject>().ToList());
        }

        private void Opened()
        {
            GameObject[] carousels = swiper.GetAllObjects();
            foreach (var carousel in carousels)
            {
                var cachedObject = carousel.GetComponent<CarouselElement>().DataCache;
                // The cast expects each carousel element to cache a PlayerSkin. If no skin is
                // equipped, the swiper stays where it was.
                if (_skinService.IsEquiped((PlayerSkin)cachedObject))
                {
                    swiper.CenterSwiperOnObject(carousel, true);
                }
            }
        }
    }
}
