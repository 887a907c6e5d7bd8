using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Common.GUI
{
    // While enabled, the device's back key clicks this object's button.
    public class HardwareButton : MonoBehaviour
    {
        // Escape (27), which Android's back key sends; the stand-in's KeyCode names only the arrows.
        public KeyCode key = KeyCode.Escape;

        private void Update()
        {
            if (Input.GetKeyUp(key))
            {
                GetComponent<Button>().onClick.Invoke();
            }
        }
    }
}
