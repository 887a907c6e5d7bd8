/*
 * When injected, activates its GameObject and closes the attached Window so that the window starts
 * closed.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Window))]
    public class CloseWindowOnGameStart : MonoBehaviour
    {
        [Inject]
        void Init()
        {
            gameObject.SetActive(true);
            GetComponent<Window>().Close();
        }
    }
}
