/*
 * Shows and sells the active initial offer, either as an inline panel or as a window. On injection
 * it registers for in-app store updates and, in inline mode, as the initial offer view. Start
 * shows the first active offer entity or hides. Show reads the bundle's coin and skin items, the
 * store price, expiry and discount, and fills the child items view. Buying starts a coin animation
 * and goes through the purchase service; success removes the offer and failure cancels the
 * animation.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Zalvevex.InitialOffer;
using Zalvevex.Common.GUI;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using Zenject;

namespace Zalvevex.Purchases.UI
{
	public class InitialOfferPanelBehaviour : MonoBehaviour, IInitialOfferView, IInAppItemListener
	{
        [Inject] readonly Contexts _contexts;
        [Inject] readonly ModalService _modalService;
        [Inject] readonly PurchasesService _purchaseService;
		[Inject] readonly InitialOfferService _initialOfferService;
		[Inject] readonly AnimateCurrencyGainedService _animateCurrencyGainedService;
		
		public Counter counter;
		public Button button;
        public TextMeshProUGUI priceLabel;
		public InitialOfferItemsBehaviour itemsBehaviour;
		public Transform currencyParticlesStartPosition;

		public bool useAsWindow;

		public TextMeshProUGUI discountLabel;

		private string _itemPrice = string.Empty;

		private MetaEntity _offerEntity;
		private GameObject _gameObject;
		private InitialOfferShopItem _shopItem;
		private Window _window;
		
		private CurrencyItem _currencyItem;
		private SkinItem _skinItem;
		
		private AnimateCurrencyGainedService.AnimateRequest _animRequest;
		
		[Inject]
		protected void Inject ()
		{
			_window = GetComponent<Window>();
			_gameObject = gameObject;
			_contexts.ui.CreateEntity().AddInAppItemListener(this);
			
			// Window instances are not registered as the offer view; they are opened only by
			// direct Show calls.
			if (!useAsWindow)
				_contexts.ui.CreateEntity().AddInitialOfferView(this);
		}

		private void Start()
		{
			IGroup<MetaEntity> initialOfferGroup = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);

			// Window mode always starts hidden; inline mode shows the first active offer entity if
			// one exists.
			if(initialOfferGroup.count == 0 || useAsWindow)
			{
				Hide();
			}
			else
			{
				Show(initialOfferGroup.GetEntities()[0]);
			}
		}

		public void Show(MetaEntity entity)
		{
			_offerEntity = entity;
			_shopItem = _offerEntity.activeInitialOffer.value as InitialOfferShopItem;

			List<Item> items = ((BundleItem)_shopItem.item).items;
			// Find and FirstOrDefault both take the first match, or null when the bundle has none;
			// a missing currency item breaks BuyOffer, and a missing skin just leaves the skin
			// view unchanged.
			_currencyItem = items.Find(item => item is CurrencyItem) as CurrencyItem;
			_skinItem = items.FirstOrDefault(item => item is SkinItem) as SkinItem;

			// The price comes from the in-app currency's store string and is refreshed by
			// RefreshOnInAppStoreReady.
			_itemPrice = ((InAppCurrency)_shopItem.price.currency).GetPriceString();
			priceLabel.text = _itemPrice;

			if (counter != null)
			{
				counter.Set(entity.initialOfferExpirationTime.value, true);
			}

			itemsBehaviour.SetItems(_currencyItem, _skinItem);
			
			// The listener is removed before being added, so repeated Show calls keep exactly one
			// click handler.
			button.onClick.RemoveListener(OnClick);
			button.onClick.AddListener(OnClick);

			_gameObject.SetActive(true);

			if (useAsWindow && _window != null)
			{
				_window.Open();
			}
			
			// The discount is a fraction: 0.3 is shown as "-30%".
			discountLabel.SetText("-{0}%", _shopItem.discount * 100f);
		}

		public void RefreshOnInAppStoreReady()
		{
            // The store can become ready before any offer is shown; then there is nothing to
            // relabel.
            if (_shopItem != null)
            {
                _itemPrice = ((InAppCurrency)_shopItem.price.currency).GetPriceString();
                priceLabel.text = _itemPrice;
            }
		}

		public void Hide()
		{
			_gameObject.SetActive(false);
			
			if (useAsWindow && _window != null)
			{
				_window.Close();
			}
		}

		public void OnClick()
		{
			BuyOffer();
		}

		public void BuyOffer()
		{
			// The animation target is current coins, truncated to int, plus the bundle's coins:
			// 800 owned and 1000 offered give 1800.
			_animRequest = _animateCurrencyGainedService.AddRequest(currencyParticlesStartPosition.position,
				(int) _contexts.meta.currency.value + _currencyItem.value);
			
			// The last open modal is closed before the purchase begins.
			_modalService.CloseLastModal();
			_purchaseService.TryToPurchaseItem(_shopItem, SuccessfullOperation, FailedOperation);
		}
		
		private void SuccessfullOperation()
		{
            _initialOfferService.RemoveInitialOffer();
		}
		
		private void FailedOperation()
		{
			_animateCurrencyGainedService.RemoveRequest(_animRequest);
		}

		private string BuildContentString (BundleItem bundle)
		{
			// Each item name is followed by a newline: items "A" and "B" give "A\nB\n", and an
			// empty bundle gives an empty string.
			string content = string.Empty;

			foreach (Item item in bundle.items)
			{
				content += $"{item.name}\n";
			}

			return content;
		}
	}
}
