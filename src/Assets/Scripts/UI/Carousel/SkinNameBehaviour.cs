/*
 * Shows the localized name of the skin selected in the carousel on this object's TextMeshProUGUI
 * label. The animated base class decides when UpdateCallback sets the text.
 */
using TMPro;
using Zalvevex.Common;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class SkinNameBehaviour : AnimatedSwiperElementSelectedBehaviour<CarouselElement>
    {
        private TextMeshProUGUI _label;
        [Inject] private readonly LocalizationService _localization;

        protected override void Awake()
        {
            base.Awake();
            _label = GetComponent<TextMeshProUGUI>();
        }

        protected override void Refresh(CarouselElement selected)
        {
            // Defers entirely to the base class.
            base.Refresh(selected);
        }

        protected override void UpdateCallback()
        {
            // Reads the swiper's current selection rather than the element passed to Refresh, and
            // expects that element to cache a PlayerSkin.
            var tmp = swiper.currentlySelectedGameObject.GetComponent<CarouselElement>();
            _label.text = _localization.GetLocalizedText((tmp.DataCache as PlayerSkin).name);
        }
    }
}
