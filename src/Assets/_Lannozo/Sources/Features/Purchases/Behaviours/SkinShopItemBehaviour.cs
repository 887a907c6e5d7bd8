/*
 * Renders one skin card in the shop. Init stores the item and the shared render-texture maker,
 * registers as an in-app item listener and as a skin view, fills the card, and requests a 344x512
 * texture of the skin prefab playing Idle1. Skin updates pass through UpdateView, which refreshes
 * only for this card's skin, while in-app readiness rewrites just the price.
 */
using Zalvevex.Common;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Skins;
using Zalvevex.Purchases;
using Zalvevex.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex {
    public class SkinShopItemBehaviour : MonoBehaviour,
        IInAppItemListener,
        ISkinView {
        public Image bgImage;
        public RawImage skinImage;
        public ShopSkinPerksBehaviour perksBehaviour;
        public TextMeshProUGUI nameLabel;
        public TextMeshProUGUI priceLabel;
        public Button buyButton;
        public TextMeshProUGUI ownedLabel;
        private ModelRenderTextureMaker _modelRenderTextureMaker;
        [Inject] private readonly Contexts _contexts;
        [Inject] readonly SkinsService _skinsService;
        [Inject] readonly PurchasesService _purchasesService;
        private SkinShopItem _skinShopItem;
        private RenderTexture _renderTexture;

        public void Init(SkinShopItem skinShopItem, Contexts contexts,
            ModelRenderTextureMaker modelRenderTextureMaker) {
            _modelRenderTextureMaker = modelRenderTextureMaker;
            _skinShopItem = skinShopItem;
            contexts.ui.CreateEntity().AddInAppItemListener(this);
            contexts.ui.CreateEntity().AddSkinView(this);
            Refresh();
            // On a repeat Init, the previous texture is handed back to the maker before a new one
            // is requested.
            if (_renderTexture != null) {
                _modelRenderTextureMaker.RemoveTexture(_renderTexture);
            }
            _renderTexture = _modelRenderTextureMaker.GetRenderTexture(
                ((SkinItem) _skinShopItem.item).skin.prefab, 
                textureWidth: 344, 
                textureHeight: 512,
                animToPlay: "Idle1");
            skinImage.texture = _renderTexture;
        }

        private void Refresh() {
            PlayerSkin skin = ((SkinItem) _skinShopItem.item).skin;
            Rarity rarity = _skinsService.GetRarityMap(skin);
            bgImage.sprite = rarity.bgSprite;
            perksBehaviour.Init(skin.skinPerks);
            nameLabel.SetText(_skinShopItem.GetLocalizedName());
            priceLabel.SetText(_skinShopItem.price.GetPriceString());
            // Refresh runs on every matching skin update, so removing the handler before adding it
            // keeps a single OnBuyClick handler.
            buyButton.onClick.RemoveListener(OnBuyClick);
            buyButton.onClick.AddListener(OnBuyClick);
            // An unlocked skin disables and hides the buy button and shows the owned label
            // instead.
            bool unlocked = _skinsService.IsUnlocked(skin);
            buyButton.interactable = !unlocked;
            buyButton.image.gameObject.SetActive(!unlocked);
            ownedLabel.gameObject.SetActive(unlocked);
        }

        private void OnBuyClick() {
            // Only soft-currency prices show the confirmation, which also receives the skin's
            // render texture. Other currencies are purchased at once.
            if (_skinShopItem.price.currency is SoftCurrency) {
                _purchasesService.ShowPurchaseConfirmation(_skinShopItem,
                    TryToPurchaseItem, _skinShopItem.price.currency, _skinShopItem.price.value, _renderTexture);
            }
            else {
                TryToPurchaseItem();
            }
        }

        private void TryToPurchaseItem() {
            // No success or failure callbacks are passed. The card changes only through UpdateView
            // or RefreshOnInAppStoreReady.
            _purchasesService.TryToPurchaseItem(_skinShopItem, null, null);
        }

        public void RefreshOnInAppStoreReady() {
            priceLabel.SetText(_skinShopItem.price.GetPriceString());
        }

        public void UpdateView(PlayerSkin skin) {
            if (((SkinItem) _skinShopItem.item).skin == skin) {
                Refresh();
            }
        }

        public void SetRenderTextureActive(bool active) {
            _modelRenderTextureMaker.SetCameraActive(active, _renderTexture);
        }
    }
}
