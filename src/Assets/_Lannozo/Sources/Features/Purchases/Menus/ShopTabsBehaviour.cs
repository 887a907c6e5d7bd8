/*
 * Switches the shop screen between two tabs. Each open call closes the main menu, opens this
 * object's window, opens one tab window and closes the other. It also tweens both tab buttons over
 * 0.3 seconds, so the chosen one moves to activeHeight and the other to inactiveHeight.
 */
using DG.Tweening;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Tracking.Consent;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex {
    [RequireComponent(typeof(Window))]
    public class ShopTabsBehaviour : MonoBehaviour {
        public RectTransform shopButton;
        public RectTransform skinsButton;
        public Window shopWindow;
        public Window skinWindow;
        public Window mainMenu;
        public float inactiveHeight;
        public float activeHeight;
        private Window _window;

        /// <summary>
        /// Caches the required Window; OpenShop and OpenSkins use it, so they depend on Awake
        /// having run first.
        /// </summary>
        private void Awake() {
            _window = GetComponent<Window>();
        }
        
        public void OpenShop() {
            mainMenu.Close();
            _window.Open();
            
            shopButton.DOAnchorPosY(activeHeight, 0.3f);
            
            shopWindow.Open();
            skinWindow.Close();
            
            skinsButton.DOAnchorPosY(inactiveHeight, 0.3f);
            
        }
        public void OpenSkins() {
            mainMenu.Close();
            _window.Open();
            
            shopButton.DOAnchorPosY(inactiveHeight, 0.3f);
            
            shopWindow.Close();
            skinWindow.Open();
            
            skinsButton.DOAnchorPosY(activeHeight, 0.3f);
        }
}
}
