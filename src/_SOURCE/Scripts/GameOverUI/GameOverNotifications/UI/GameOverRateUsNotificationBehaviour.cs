/*
 * Rate-us notification whose button is wired in Awake and whose IsAvailable always returns false.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.GameOverNotifications.UI
{
    public class GameOverRateUsNotificationBehaviour : GameOverNotificationBehaviour
    {
        public Button rateUsButton;
        
        protected override void Awake()
        {
            base.Awake();
            rateUsButton.onClick.AddListener(OnRateUsClick);
        }
        
        private void OnRateUsClick()
        {
        }

        public override bool IsAvailable()
        {
            return false;
        }
    }
}
