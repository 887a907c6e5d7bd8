/*
 * On Start, points this GameObject's Canvas at the camera that Camera.main returns.
 */
using UnityEngine;

namespace Zalvevex.UI
{
    public class SetWorldCanvasCamera : MonoBehaviour
    {
        void Start()
        {
            Canvas canvas = GetComponent<Canvas>();
            canvas.worldCamera = Camera.main;
        }
    }
}
