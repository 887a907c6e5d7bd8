/*
 * Fills the child perk views in order from a perk list and hides the views left over.
 */
using System.Collections.Generic;
using System.Linq;
using Zalvevex.Effect.Perk;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Purchases {
    public class ShopSkinPerksBehaviour : MonoBehaviour {
        private List<ShopSkinPerkBehaviour> _perksViews;

        private void Awake() {
            _perksViews = GetComponentsInChildren<ShopSkinPerkBehaviour>().ToList();
        }
    
        public void Init(List<PerkConfig> perks) {
            int i = 0;
            // Stops at whichever list ends first, or at once when perks is null. For example, 2
            // perks and 3 views fill views 0 and 1, and the second loop hides view 2.
            for (; perks != null && i < perks.Count && i < _perksViews.Count; i++) {
                _perksViews[i].Set(perks[i]);
                _perksViews[i].gameObject.SetActive(true);
            }

            for (; i < _perksViews.Count; i++) {
                _perksViews[i].gameObject.SetActive(false);
            }
        }
    }
}
