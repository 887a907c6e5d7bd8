/*
 * Makes its Button close an inspector-assigned Window, adding the listener when dependency
 * injection runs.
 */
using System;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Button))]
    public class CloseWindowButton : MonoBehaviour
    {
        public Window _window;

        [Inject]
        private void Init()
        {
            // Throws with the scene path so a missing reference surfaces at injection time rather
            // than on click.
            if (_window == null)
            {
                throw new Exception("CloseWindowButton - Missing Window Reference!" + transform.GetScenePath());
            }

            GetComponent<Button>().onClick.AddListener(_window.Close);
        }
    }
}
