/*
 * Shows either an equip button or an "equipped" label for the selected carousel skin, and equips
 * that skin on request.
 */
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    public class SkinEquipBehaviour : SwiperElementSelectedBehaviour<CarouselElement>
    {
        public GameObject button;

        public GameObject label;

        [Inject] private readonly SkinsService _skinService;

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void Refresh(CarouselElement selected)
        {
            UpdateSkinViewSystem(selected.DataCache as PlayerSkin);
        }
        
        public void Equip()
        {                        
            // Reads the swiper's current selection rather than _selected.
            var skin = swiper.GetCurrentlySelectedObject().GetComponent<CarouselElement>().DataCache as PlayerSkin;
            // Unlocks first so ChangeSkin always gets an unlocked skin. It then swaps the button
            // for the label directly instead of waiting for the next Refresh.
            _skinService.UnlockSkin(skin);
            _skinService.ChangeSkin(skin);
            button.SetActive(false);
            label.SetActive(true);
        }
        
        private void UpdateSkinViewSystem(PlayerSkin skin)
        {
            bool unlocked = _skinService.IsUnlocked(skin);
            bool equipped = _skinService.IsEquiped(skin);
            
            // A locked skin shows neither control. An unlocked skin that isn't equipped shows the
            // button, and an equipped one shows the label.
            button.SetActive(unlocked && !equipped);
            label.SetActive(unlocked && equipped);
        }   
    }
}
