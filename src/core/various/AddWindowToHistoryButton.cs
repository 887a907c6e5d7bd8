/*
 * Adds a click listener to its Button in Awake, then on each click records the inspector-assigned
 * Window with the injected window history service.
 */
using Zalvevex.Common.GUI;
using Zalvevex.UI;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.UI
{
    [RequireComponent(typeof(Button))]
    public class AddWindowToHistoryButton : MonoBehaviour
    {
        public Window _window;
        [Inject]
        private readonly WindowsHistoryService _windowsHistory;


        private void Awake()
        {
            GetComponent<Button>().onClick.AddListener(OnButtonClick);
        }

        private void OnButtonClick()
        {
            _windowsHistory.AddWindow(_window);
        }
    }
}
