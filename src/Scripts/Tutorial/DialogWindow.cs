/*
 * A tutorial dialog that registers itself with TutorialDialogWindowService when injected, shows a
 * text, and on the first tap hides itself through its CanvasGroup and runs a one-shot callback.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Tutorial
{
    [RequireComponent(typeof(CanvasGroup))]
    public class DialogWindow : MonoBehaviour
    {
        public TextMeshProUGUI text;
        public Button tapButton;

        private CanvasGroup _canvasGroup;
        private Action _onTap;

        [Inject]
        private void Construct(TutorialDialogWindowService service)
        {
            service.DialogWindow = this;
            _canvasGroup = GetComponent<CanvasGroup>();
            tapButton.onClick.AddListener(OnTap);
            SetVisible(false);
        }

        public void Show(string dialogText, Action onTap)
        {
            text.SetText(dialogText);
            _onTap = onTap;
            SetVisible(true);
        }

        private void OnTap()
        {
            // Taps while hidden, or after the callback already ran, do nothing.
            if (_onTap == null)
            {
                return;
            }
            // The callback is cleared and the window hidden before invoking, so the callback may
            // call Show again to open the next dialog.
            var onTap = _onTap;
            _onTap = null;
            SetVisible(false);
            onTap();
        }

        private void SetVisible(bool visible)
        {
            // Hiding also turns off interaction and raycasts, so the invisible window never
            // catches taps.
            _canvasGroup.alpha = visible ? 1f : 0f;
            _canvasGroup.interactable = visible;
            _canvasGroup.blocksRaycasts = visible;
        }
    }
}
