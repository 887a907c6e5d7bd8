/*
 * Displays one perk. Awake caches the first Image and TextMeshPro text found on this object or its
 * children, and Set copies the perk's sprite and ToString text into them.
 */
using Zalvevex.Effect.Perk;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Purchases {
    public class ShopSkinPerkBehaviour : MonoBehaviour {
        private Image perkImage;
        private TextMeshProUGUI perkDescLabel;

        private void Awake() {
            perkImage = GetComponentInChildren<Image>();
            perkDescLabel = GetComponentInChildren<TextMeshProUGUI>();
        }

        public void Set(PerkConfig perkConfig) {
            perkImage.sprite = perkConfig.perkSprite;
            perkDescLabel.SetText(perkConfig.ToString());
        }
    }
}
