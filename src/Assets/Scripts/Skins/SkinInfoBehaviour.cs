/*
 * Fills a skin info panel from a PlayerSkin: its localized name, its localized rarity text with
 * the rarity's colors, its perk list and a new-skin marker. Init must be called after Awake,
 * because Awake sets the rarity color component Init uses.
 */
using TMPro;
using Zalvevex.Inventory.Skins;
using Zalvevex.Purchases;
using Zalvevex.UI;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.Skins
{
    public class SkinInfoBehaviour : MonoBehaviour
    {
        public TextMeshProUGUI nameLabel;
        public TextMeshProUGUI rarityLabel;
        public ShopSkinPerksBehaviour skinPerks;
        public TextColorTween rarityColor;

        public GameObject newSkinIndicator;

        [Inject] private readonly SkinsService _skinsService;

        void Awake()
        {
            // Replaces any inspector value of rarityColor with the TextColorTween on the rarity
            // label, so that component must exist there.
            rarityColor = rarityLabel.GetComponent<TextColorTween>();
        }

        public void Init(PlayerSkin skin, bool isNew)
        {
            nameLabel.SetText(_skinsService.GetLocalizedSkinName(skin));
            rarityLabel.SetText(_skinsService.GetLocalizedRarity(_skinsService.GetRarityMap(skin)));
            rarityColor.SetColor(_skinsService.GetRarityMap(skin).colors);
            skinPerks.Init(skin.skinPerks);
            newSkinIndicator.SetActive(isNew);
        }
    }
}
