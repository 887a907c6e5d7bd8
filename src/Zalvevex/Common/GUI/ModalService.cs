/*
 * Finds a ModalWindow, even an inactive one, among the children of the root given to SetRoot and
 * forwards open and close calls to it. With no root or window, showing logs a warning and closing
 * does nothing.
 */
using UnityEngine;

namespace Zalvevex.Common.GUI
{
    // Shows modals in the ModalWindow under the root that ModalWindowRoot sets; one modal is shown at a time.
    public class ModalService
    {
        private GameObject _root;

        public void SetRoot(GameObject root)
        {
            _root = root;
        }

        public void ShowModal(string header, string content)
        {
            ShowModal(new ModalWindowParams().SetHeader(header).SetContent(content));
        }

        public void ShowModal(ModalWindowParams settings)
        {
            ModalWindow window = Window();
            if (window == null)
            {
                Debug.LogWarning("[ModalService] no modal window to show: " + settings.Header);
                return;
            }
            window.Open(settings);
        }

        public void CloseLastModal()
        {
            ModalWindow window = Window();
            // Closes only when the window's CanvasGroup alpha shows that it is visible.
            if (window != null && window.GetComponent<CanvasGroup>().alpha > 0f)
            {
                window.Close();
            }
        }

        public void CloseAllModals()
        {
            // A single window holds the only modal, so this does the same as CloseLastModal.
            CloseLastModal();
        }

        private ModalWindow Window()
        {
            return _root ? _root.GetComponentInChildren<ModalWindow>(true) : null;
        }
    }
}
