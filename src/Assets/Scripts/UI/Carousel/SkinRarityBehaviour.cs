/*
 * Shows the selected carousel skin's rarity as "-name-" text and hands all of that rarity's colors
 * to a TextColorTween on the same object. The animated base class controls when the update runs.
 */
using UnityEngine;
using TMPro;
using Zalvevex.Inventory.Skins;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class SkinRarityBehaviour : AnimatedSwiperElementSelectedBehaviour<CarouselElement>
    {
        private TextColorTween _color;
        private TextMeshProUGUI _label;

        [Inject] private readonly Common.LocalizationService _localization;
        [Inject] private readonly SkinsService _skinService;
        
        protected override void Awake()
        {
            base.Awake();
            _label = GetComponent<TextMeshProUGUI>();
            // The TextColorTween must sit on the same GameObject as the label, because
            // RequireComponent ensures only the label.
            _color = GetComponent<TextColorTween>();
        }
        
        protected override void Refresh(CarouselElement selected)
        {
            base.Refresh(selected);
        }
        
        protected override void UpdateCallback()
        {
            // Uses the swiper's current selection. The skin's rarity map supplies both the
            // localized name key and the colors.
            var tmp = swiper.currentlySelectedGameObject.GetComponent<CarouselElement>();
            PlayerSkin skin = tmp.DataCache as PlayerSkin;
            Rarity rarity = _skinService.GetRarityMap(skin);
            _label.text = string.Format ("-{0}-", _localization.GetLocalizedText(rarity.config.name));
            _color.SetColor (rarity.colors);
        }
    }
}
