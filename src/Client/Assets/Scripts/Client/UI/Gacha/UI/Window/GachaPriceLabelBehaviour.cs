/*
 * Writes the configured gacha price, followed by a coin sprite tag, into the attached TextMeshPro
 * label.
 */
using Zalvevex.Gacha;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Gacha.Ui {
public class GachaPriceLabelBehaviour : MonoBehaviour {
    private TextMeshProUGUI _label;
    [Inject] private readonly GachaConfig _gachaConfig;

    private void Awake() {
        _label = GetComponent<TextMeshProUGUI>();

        _label.SetText("{0}<sprite name=coin>", _gachaConfig.gachaShopItem.price.value);
    }
}
}
