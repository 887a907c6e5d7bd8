/*
 * Shop panel for a daily skin offer. Init registers it as a currency view in the core context and
 * as a skin view in the UI context, so a currency change or a change to its own skin calls
 * Refresh. Refresh recomputes name, icon, ownership, affordability, button state and price label
 * from the shop item each time.
 */
using Zalvevex.Inventory;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;
using Zalvevex.Inventory.Skins;
using Zalvevex.Inventory.Currency;
using Zalvevex.Common;

namespace Zalvevex.Purchases.UI
{
	public class DailySkinItemBehaviour : ShopItemPanelBehaviour, ISkinView, ICurrencyView
	{
        public Color affordable;
        public Color noAffordable;
        
        [Inject] private readonly SpriteDictionary _spriteDict;
        
        private PlayerSkin _skin;
		
        public override void Init(ShopItem item)
        {
			base.Init(item);

            CoreEntity currentCoreEntity = _contexts.core.CreateEntity();
            currentCoreEntity.AddCurrencyView(this);

            UiEntity currentUiEntity = _contexts.ui.CreateEntity();
            currentUiEntity.AddSkinView(this);

			// The click handler is added on each Init, so repeated Init calls stack listeners.
			buyButton.onClick.AddListener(OnBuyClick);
			
			_skin = ((SkinItem)_shopItem.item).skin;
			
			Refresh();
        }

        public void UpdateView(PlayerSkin skin)
        {
	        // Updates for other skins are ignored; only a skin equal to this panel's own triggers
	        // a refresh.
	        if (_skin == skin)
	        {
		        Refresh();
	        }
        }

        public void SetCurrency(int val)
        {
	        // The amount passed in is unused; affordability is recomputed from the currency
	        // itself.
	        Refresh();
        }
		
        public override void Refresh()
        {
	        if (_shopItem == null)
	        {
		        return;
	        }

	        nameLabel.SetText($"{_skin.name}");

	        bool hasEnoughCurrency = _shopItem.price.currency.ValidateOwnedCurrencyAmount(_shopItem.price.value);

	        iconImage.sprite = _spriteDict.GetById(_skin.name);
            // Clickable needs both availability and enough currency; visibility needs only
            // availability, and the owned label takes its place otherwise.
            buyButton.interactable = _shopItem.IsAvailable() && hasEnoughCurrency;
            buyButton.gameObject.SetActive(_shopItem.IsAvailable());
            ownedLabel.SetActive(!_shopItem.IsAvailable());

            // Only soft-currency prices are shown: a soft price of 300 gives "300g", and any other
            // currency shows "0g".
            string priceString = $"{((_shopItem.price.currency is SoftCurrency) ? _shopItem.price.value : 0)}g";
            
            // When unaffordable, the price is replaced by "Not enough" plus the currency name, in
            // the noAffordable color.
            string priceStr = hasEnoughCurrency ? (priceString) : $"Not enough {_shopItem.price.currency.name}";
            priceLabel.color = hasEnoughCurrency ? affordable : noAffordable;
			
            
            priceLabel.SetText(priceStr);
        }
        
    
        protected override void OnPurchaseSuccess()
        {
            base.OnPurchaseSuccess();
            Refresh();
        }
    }
}
