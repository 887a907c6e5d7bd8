/*
 * Declares an empty internal class that is not a MonoBehaviour.
 */
using Assets._Lannozo.Sources.Core;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Lannozo.Sources.Features.Purchases.UI {
    internal class PermanentShopItemPanelBehaviour {
    }
}
