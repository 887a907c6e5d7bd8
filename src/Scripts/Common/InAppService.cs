/*
 * Fronts the in-app store: purchases, restores and prices are forwarded by product id to the
 * injected IInAppProvider, and the provider reports outcomes back through ConfirmPurchase,
 * FailPurchase and SendPurchaseEvent. A confirmed purchase marks the user as paying, confirms the
 * currency, closes the top modal and raises the static OnPurchase event. A failure does the same
 * without setting the paying flag and raises OnPurchaseFailed. The paying flag is persisted
 * through the storage service under one key.
 */
using UnityEngine;
using Zenject;
using Zalvevex.Common.GUI;
using Zalvevex.Analytics.TreasureData;
using Zalvevex.Purchases;

namespace Zalvevex.Common {
    public class InAppService {
        [Inject] readonly AnalyticsService _analyticsService;
        [Inject] readonly IStorageService _storageService;
        [Inject] readonly ModalService _modalService;
        [Inject] readonly IInAppProvider _provider;
        [Inject] readonly InAppConfig _config;
        [Inject] readonly LocalizationService _localization;
        [Inject] readonly TDService _tdService;

        /// <summary>
        /// Storage key for the paying-user flag; changing it loses values that were saved earlier.
        /// </summary>
        const string saveKey = "tbs.isPayingUser";
        bool _isPayingUser;

        /// <summary>
        /// Static and recreated in Initialize, so handlers added before Initialize runs are
        /// dropped.
        /// </summary>
        public static BetterEvent<string> OnPurchase;
        public static BetterEvent<string> OnPurchaseFailed;

        const string WAIT_HDR = "Wait_hdr";
        const string WAIT_MSG = "Wait_msg";

        [Inject]
        void Initialize() {
            // The config must be indexed before any id lookup, here or in the provider.
            _config.Init();

            // Reads the flag now and again after every later storage load, and writes it whenever
            // storage saves.
            HandleLoad();
            _storageService.Saving.Add(HandleSave);
            _storageService.Loaded.Add(HandleLoad);

            OnPurchase = new BetterEvent<string>(10);
            OnPurchaseFailed = new BetterEvent<string>(10);
        }

        void HandleLoad() {
            _isPayingUser = _storageService.GetBool(saveKey, false);
        }

        void HandleSave() {
            _storageService.SetBool(saveKey, _isPayingUser);
        }

        public void BuyInApp(InAppCurrency product) {
            _provider.BuyInApp(product.definition.productId);
        }

        void ShowWaitModal() {
            string header = _localization.GetLocalizedText(WAIT_HDR);
            string content = _localization.GetLocalizedText(WAIT_MSG);
            _modalService.ShowModal(header, content);
        }

        public bool IsBought(InAppCurrency product) {
            return _provider.IsBought(product.definition.productId);
        }

        /// <summary>
        /// This user (or any user on this device) has bought at least one item from the store
        /// </summary>
        public bool IsPayingUser {
            get { return _isPayingUser; }
        }

        public void RestorePurchases() {
            _provider.RestorePurchases();
        }

        public string GetPriceString(string productId) {
            return _provider.GetPriceString(productId);
        }

        /// <summary>
        /// Call this when the provider reports success from a purchase
        /// </summary>
        public void ConfirmPurchase(ShopItem product) {
            InAppCurrency currency = (InAppCurrency)product.price.currency;
            string id = currency.definition.productId;

            // Set before anything else and never cleared, so one confirmed purchase keeps the user
            // marked as paying across saves.
            _isPayingUser = true;
            currency.ConfirmPurchase();

            _modalService.CloseLastModal();

            // Handlers receive the store product id, not the item name.
            OnPurchase.Invoke(id);
        }

        /// <summary>
        /// Call this when the provider reports failure from a purchase
        /// </summary>
        public void FailPurchase(ShopItem product) {
            InAppCurrency currency = (InAppCurrency)product.price.currency;
            string id = currency.definition.productId;
            currency.FailPurchase();
            _modalService.CloseLastModal();

            OnPurchaseFailed.Invoke(id);
        }

        public void SendPurchaseEvent(ShopItem product, PurchaseStatus status, string receipt) {
            InAppCurrency currency = (InAppCurrency)product.price.currency;
            string id = currency.definition.productId;

            // Price and currency code come from the provider; the purchase is reported to both
            // analytics services with a quantity of one.
            string priceCode = GetPriceCode(currency);
            float price = GetPrice(currency);
            _analyticsService.CreatePurchase(id, priceCode, price, status);

            _tdService.AddPurchase(currency.definition.name,
                product.type,
                currency.definition.productId,
                priceCode, 
                1, 
                price, 
                status, 
                receipt,
                true);
        }

        public float GetPrice(InAppCurrency product) {
            return _provider.GetPrice(product.definition.productId);
        }

        public string GetPriceCode(InAppCurrency product) {
            return _provider.GetPriceCode(product.definition.productId);
        }

        /// <summary>
        /// Displays a message modal
        /// </summary>
        public void DisplayMessage(string header, string message) {

            // Closes every open modal first so that this message is the only one shown.
            _modalService.CloseAllModals();

            ModalWindowParams param = new ModalWindowParams();
            // Both arguments are localization keys, not display text.
            param.ContentBottom = _localization.GetLocalizedText(message);
            param.Header = _localization.GetLocalizedText(header);
            param.Position = ModalWindowPosition.Middle;
            param.CloseEnable = true;

            _modalService.ShowModal(param);
        }
    }
}
