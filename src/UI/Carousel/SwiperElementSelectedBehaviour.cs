/*
 * Base class for components that react to the carousel swiper's selection. It subscribes in Awake,
 * takes component T from the selected GameObject, stores it in _selected and passes it to Refresh,
 * which subclasses override.
 */
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex.UI.Carousel
{
    public class SwiperElementSelectedBehaviour<T> : MonoBehaviour
    {
        public HorizontalSwiper swiper;
        public Window           window;

        protected T _selected;

        protected virtual void Awake()
        {
            // The window is optional. Without it nothing refreshes on open, and the first Refresh
            // waits for a swiper selection.
            if (window != null)
            {
                window.Opened.Add(DefaultSelected);
            }
            
            // Subclasses that override Awake must call base.Awake, or they never receive
            // selections.
            swiper.GameObjectSelected.Add(ElementSelected);
        }

        protected virtual void Refresh(T selected)
        {
            
        }

        private void ElementSelected(GameObject go)
        {
            // _selected is null when the selected object has no T component.
            _selected = go.GetComponent<T>();
            Refresh(_selected);
        }
        
        protected virtual void DefaultSelected()
        {
            ElementSelected(swiper.GetCurrentlySelectedObject());
        }
    }
}
