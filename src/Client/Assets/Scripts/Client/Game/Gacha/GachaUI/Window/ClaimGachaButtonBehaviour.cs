/*
 * Button that registers itself as a gacha readiness view and shows the configured price with a
 * coin sprite. A click asks PurchasesService to purchase the gacha shop item. It is interactable
 * only while the gacha state is Ready.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Gacha.Ui {
[RequireComponent(typeof(Button))]
public class ClaimGachaButtonBehaviour : MonoBehaviour, IGachaReadyView {
    [Inject] private Contexts _contexts;
    [Inject] private GachaConfig _gachaConfig;
    [Inject] private Purchases.PurchasesService _purchasesService;
    public TextMeshProUGUI _priceLabel;
    private Button _button;

    /// <summary>
    /// Zenject calls this inject method after filling the fields above, so the contexts and config
    /// are available here.
    /// </summary>
    [Inject]
    public void Init() {
        var gachaButtonEntity = _contexts.ui.CreateEntity();
        gachaButtonEntity.AddGachaReadyView(this);

        _button = GetComponent<Button>();
        _button.onClick.AddListener(ButtonClicked);
        
        _priceLabel.SetText("{0}<sprite name=coin>", _gachaConfig.gachaShopItem.price.value);
    }

    private void ButtonClicked() {
        _purchasesService.TryToPurchaseItem(_gachaConfig.gachaShopItem, null, null);
    }

    public void UpdateView(bool isGachaReady) {
        _button.interactable = isGachaReady;
    }
}
}
