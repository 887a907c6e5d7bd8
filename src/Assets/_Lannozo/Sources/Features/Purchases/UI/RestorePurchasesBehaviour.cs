/*
 * During Zenject injection, wires the button to restore in-app purchases and then deactivates its
 * own game object. The object stays hidden until something reactivates it.
 */
using Zalvevex.Common;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex {
    public class RestorePurchasesBehaviour : MonoBehaviour {
        public Button btn;

        [Inject] private readonly InAppService _inAppService;

        [Inject]
        private void Inject() {
            btn.onClick.AddListener(Restore);
            gameObject.SetActive(false);
        }

        private void Restore() {
            _inAppService.RestorePurchases();
        }
    }
}
