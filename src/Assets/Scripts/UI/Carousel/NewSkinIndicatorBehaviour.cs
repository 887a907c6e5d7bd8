/*
 * Shows a "new" marker for a carousel skin the first time it is selected after being unlocked.
 * Unlock notifications add the skin to a pending list. Selecting that skin shows the marker and
 * removes the skin from the list, so the next selection of it hides the marker again.
 */
using System.Collections.Generic;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    public class NewSkinIndicatorBehaviour : SwiperElementSelectedBehaviour<CarouselElement>, INewUnlockedSkinListener
    {
        [Inject] private readonly Contexts _contexts;
        List<PlayerSkin> newSkinsUnlocked;

        public void OnSkinUnlocked(PlayerSkin skin)
        {
            newSkinsUnlocked.Add(skin);
        }

        protected override void Awake()
        {
            base.Awake();

            newSkinsUnlocked = new List<PlayerSkin>(3);
            // Subscribes through a new meta-context entity. The list is created first, so an
            // unlock that arrives right away has somewhere to go.
            _contexts.meta.CreateEntity().AddNewUnlockedSkinListener(this);
        }

        protected override void Refresh(CarouselElement selected)
        {
            bool isNew = false;

            foreach (var newSkin in newSkinsUnlocked)
            {
                if (newSkin == (PlayerSkin)selected.DataCache)
                {
                    isNew = true;
                    break;
                }
            }

            // Toggles this object itself, not a child.
            gameObject.SetActive(isNew);

            if (isNew)
            {
                // Remove drops only the first match, so a skin reported twice shows the marker on
                // two selections.
                newSkinsUnlocked.Remove((PlayerSkin)selected.DataCache);
            }
        }
    }
}
