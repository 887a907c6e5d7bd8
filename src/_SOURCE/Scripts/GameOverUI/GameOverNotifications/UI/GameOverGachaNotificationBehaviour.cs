/*
 * Shows a gacha notification when the meta currency covers the gacha shop item's price, and its
 * button raises the UI flag that opens the gacha window.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.Gacha;
using Zenject;

namespace Zalvevex.GameOverNotifications.UI
{
    public class GameOverGachaNotificationBehaviour : GameOverNotificationBehaviour
    {
        public Button collectButton;

        [Inject] private GachaConfig _gachaConfig;
        
        protected override void Awake()
        {
            base.Awake();
            
            collectButton.onClick.AddListener(OnCollectClick);
        }

        private void OnCollectClick()
        {
            _contexts.ui.isShowGachaWindow = true;
        }

        public override bool IsAvailable()
        {
            // Equal values count: a balance of 100 against a price of 100 is enough.
            return _contexts.meta.currency.value >= _gachaConfig.gachaShopItem.price.value;
        }
    }
}
