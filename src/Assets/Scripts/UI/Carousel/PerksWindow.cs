/*
 * Lists the perks of the skin selected in the swiper, rebuilding the list on each selection and
 * when the window opens.
 */
using Zalvevex.Common.GUI;
using Zalvevex.Effect.Perk;
using UnityEngine;

namespace Zalvevex.UI.Carousel
{
    public class PerksWindow : ScrolledList<PerkConfig, PerkElement>
    {
        public HorizontalSwiper swiper;
        public Window           window;
        public GameObject       separator;

        protected override void Awake()
        {
            base.Awake();
            window.Opened.Add(DefaultSelected);
            swiper.GameObjectSelected.Add(ElementSelected);
        }

        private void Refresh(PlayerSkin selected)
        {
            var perkCount = selected.skinPerks.Count;

            // Clears the previous skin's entries before deciding what to show, so a skin without
            // perks leaves nothing behind.
            CacheAndClearPanel();

            if (perkCount > 0)
            {
                gameObject.SetActive(true);
                LoadView(selected.skinPerks);
            }
            else
            {
                gameObject.SetActive(false);
            }

            // For example, 2 perks show the panel and the separator, 1 perk shows the panel only,
            // and 0 perks hide the panel.
            separator.SetActive(perkCount > 1);

        }

        private void ElementSelected(GameObject go)
        {
            var element = go.GetComponent<CarouselElement>();
            Refresh(element.DataCache as PlayerSkin);
        }

        private void DefaultSelected()
        {
            ElementSelected(swiper.GetCurrentlySelectedObject());
        }
    }
}
