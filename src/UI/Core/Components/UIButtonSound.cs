/*
 * Plays a configured clip through the injected SFX service when this object is clicked. The sound
 * only plays when the click lands on an interactable Button or Toggle that is not blocked by a
 * parent CanvasGroup.
 */
using Zalvevex.Sound;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using Zenject;

namespace Zalvevex
{
    public class UIButtonSound : MonoBehaviour, IPointerClickHandler
    {
        public AudioClip clip;

        Button _button;
        Toggle _toggle;
        CanvasGroup _canvasGroup;

        [Inject]
        readonly SfxService _uiSound;

        void Awake()
        {
            _button      = GetComponent<Button>();
            _toggle      = GetComponent<Toggle>();
            // Looks upward through the parents, so a disabled panel anywhere above this object can
            // silence it.
            _canvasGroup = GetComponentInParent<CanvasGroup>();
        }

        public void PlaySound()
        {
            // Without an injected service, the call does nothing.
            if (_uiSound != null)
            {
                _uiSound.PlayClip(clip);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (_canvasGroup != null && !_canvasGroup.interactable)
            {
                return;
            }

            // An object with neither a Button nor a Toggle never plays a sound.
            if ((_button != null && _button.interactable) ||
                (_toggle != null && _toggle.interactable))
            {
                PlaySound();
            }
        }
    }
}
