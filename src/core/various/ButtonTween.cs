/*
 * Gives a Button press feedback by scaling a target RectTransform down while the pointer is held
 * and back on release. Awake builds one paused, reusable scale tween. Pointer down restarts it and
 * pointer up plays it backwards, and both raise events other code can subscribe to.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Zalvevex.GUI
{
    [RequireComponent(typeof(Button))]
    public class ButtonTween : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public float scale = 0.9f;

        [Tooltip("if null - then the transform of attached gameobject will be used")]
        [SerializeField]
        protected RectTransform _target;

        /// <summary>
        /// Starting with empty handlers lets the events be raised without a null check.
        /// </summary>
        public event Action onPointerDown = () => { };
        public event Action onPointerUp = () => { };

        private Button _button;
        private RectTransform _transform;
        private Tween _tweenDown;

        private void Awake()
        {
            _button = GetComponent<Button>();
            _transform = _target != null ? _target : GetComponent<RectTransform>();
            _tweenDown = _transform
                .DOScale(scale, 0.15f)
                .SetAutoKill(false)
                .SetUpdate(true)
                .Pause();
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // A non-interactable button neither animates nor raises the event.
            if (!_button.interactable)
                return;

            _tweenDown.Restart();
            onPointerDown();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (!_button.interactable)
                return;

            _tweenDown.PlayBackwards();
            onPointerUp();
        }
    }

}
