/*
 * Left or right arrow button for a HorizontalSwiper. A click calls the swiper's matching MoveAll
 * method. The arrow re-evaluates its visibility on every swiper selection and each time its parent
 * Window opens.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.UI.Carousel
{
    [RequireComponent(typeof(Button))]
    [RequireComponent(typeof(CanvasGroup))]
    public class CarouselArrowBehaviour: MonoBehaviour
    {
        public enum Direction
        {
            LEFT,
            RIGHT
        }

        public Direction direction;
        public HorizontalSwiper swiper;

        private Button _button;
        private CanvasGroup _canvasGroup;

        private void Awake()
        {
            _button = GetComponent<Button>();
            _canvasGroup = GetComponent<CanvasGroup>();

            _button.onClick.AddListener(OnClick);
            swiper.GameObjectSelected.Add(OnGameObjectSelected);
            GetComponentInParent<Window>().Opened.Add(Refresh);
        }

        private void OnClick()
        {
            if (direction == Direction.LEFT)
            {
                swiper.MoveAllLeft();
            }
            else if (direction == Direction.RIGHT)
            {
                swiper.MoveAllRight();
            }
        }

        private void Refresh()
        {
            OnGameObjectSelected(swiper.currentlySelectedGameObject);
        }

        private void OnGameObjectSelected(GameObject aObject)
        {
            GameObject[] gameObjects = swiper.GetAllObjects();
            // The right arrow hides when the first object is selected, and the left arrow hides
            // when the last one is. With three objects and the first selected, only the left arrow
            // shows.
            SetButtonActive((aObject != gameObjects[0] && direction == Direction.RIGHT) ||
                (aObject != gameObjects[gameObjects.Length - 1] && direction == Direction.LEFT));
        }

        private void SetButtonActive(bool isActive)
        {
            // A hidden arrow stays active but is invisible, ignores raycasts and cannot be
            // clicked.
            _canvasGroup.alpha = isActive ? 1 : 0;
            _canvasGroup.blocksRaycasts = isActive;
            _canvasGroup.interactable = isActive;
        }
    }
}
