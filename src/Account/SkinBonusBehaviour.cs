/*
 * Shows the player's skin collection progress and experience bonus as "(unlocked/total) percent%".
 * It registers itself as a skin view so it can be redrawn when skins change.
 */
using TMPro;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.Skins
{
    public class SkinBonusBehaviour : MonoBehaviour, ISkinView
    {
        public TextMeshProUGUI bonusValueLabel;
        
        [Inject] private readonly LocalizationService _localization;
        [Inject] private readonly SkinConfig _skinConfig;
        [Inject] private readonly ExperienceService _expService;

        private Contexts _contexts;
        private SkinsService _skinsService;

        [Inject]
        private void Init(Contexts contexts, SkinsService skinsService)
        {
            _contexts = contexts;
            _skinsService = skinsService;
            // Wraps this component in a new ui-context entity so that whatever handles skin views
            // can call UpdateView later.
            _contexts.ui.CreateEntity().AddSkinView(this);
        }

        void Start()
        {
            UpdateView(null);
        }

        public void UpdateView (PlayerSkin skin)
        {           
            // The skin argument is ignored. The bonus fraction becomes a percent: 0.15 gives 15,
            // which with 3 of 10 skins unlocked is shown as "(3/10) 15%".
            float percent = _expService.GetSkinExpBonus() * 100;
            bonusValueLabel.SetText("({0}/{1}) {2}%", _skinsService.UnlockedSkinsCount(), _skinConfig.skins.Count, percent);
        }

    }
}
