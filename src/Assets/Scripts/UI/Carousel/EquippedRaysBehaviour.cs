/*
 * Fades a child sprite's rays in when the selected carousel element is the equipped skin or the
 * starting biome, and fades them out otherwise. It also listens for biome changes, so the rays
 * follow a new starting biome without a new selection.
 */
using DG.Tweening;
using Zalvevex.Board;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    public class EquippedRaysBehaviour : SwiperElementSelectedBehaviour<CarouselElement>, IBiomeChangedListener
    {
        private SpriteRenderer _rays;
        private GameObject     _raysGo;
        [Inject] private readonly Contexts       _contexts;
        [Inject] private readonly SkinsService   _skinService;
        [Inject] private readonly BiomeService   _biomeService;
        private Tweener _tween;
        
        protected override void Awake()
        {
            base.Awake();
            // Takes the first SpriteRenderer on this object or its children. One must exist, or
            // the next line throws.
            _rays = GetComponentInChildren<SpriteRenderer>();
            _raysGo = _rays.gameObject;
            // Registers this listener on a new meta-context entity, which is how biome-change
            // notifications reach OnBiomeChanged.
            _contexts.meta.CreateEntity().AddBiomeChangedListener(this);
        }

        protected override void Refresh(CarouselElement selected)
        {
            bool equipped = false;
            // Any other cached data type leaves equipped false, so the rays fade to 0.
            float value = 0;
            if (selected.DataCache is PlayerSkin)
            {
                equipped = _skinService.IsEquiped(selected.DataCache as PlayerSkin);
            }
            else if (selected.DataCache is Biome)
            {
                equipped = _biomeService.IsStartingBiome(selected.DataCache as Biome);
            }
            
            value = equipped ? 1 : 0;
            // Each call starts a new 0.25 s alpha fade from whatever alpha the sprite has now.
            _rays.DOFade(value, 0.25f).SetEase(Ease.InOutSine);
        }
        
        public void OnBiomeChanged(Biome biome)
        {
            // _selected stays null until the swiper first reports a selection or the window opens.
            if (_selected != null)
            {
                Refresh(_selected);
            }
        }
    }
}
