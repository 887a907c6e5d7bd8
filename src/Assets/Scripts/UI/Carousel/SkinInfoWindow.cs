/*
 * Shows a skin's localized name and its rarity name between dashes. It tints the rarity text and
 * the blob with the rarity's first color and replays a looping blob wobble on every Refresh.
 * Rarity data come from an injected list, matched by config.
 */
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using Zalvevex.Common;
using Zalvevex.Inventory.Skins;
using Zalvevex.Rarities;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    public class SkinInfoWindow : MonoBehaviour
    {
        public TextMeshProUGUI nameLabel;
        public TextMeshProUGUI rarityLabel;
        public Image           rarityBlob;
        
        [Inject] private readonly List<Rarity> _rarityData;
        [Inject] private readonly LocalizationService _localization;
        private DG.Tweening.Sequence _seq;

        void Awake()
        {
            SetupSequence();
        }

        public void Refresh(PlayerSkin selected)
        {
            // Find returns the first Rarity whose config is the skin's rarity config, or the
            // type's default value when none matches.
            var rarity = ChooseRarity(selected.rarity);
            
            nameLabel.text = _localization.GetLocalizedText(selected.name);
            
            // Wraps the localized rarity name in dashes, so "Rare" becomes "-Rare-".
            rarityLabel.text = string.Format("-{0}-", _localization.GetLocalizedText(rarity.config.name));
            
            // Only colors[0] is used, whereas the carousel rarity label receives the whole color
            // array.
            rarityLabel.DOColor(rarity.colors[0], 0.3f).SetEase(DG.Tweening.Ease.InOutSine);
            rarityBlob.DOColor(rarity.colors[0], 0.3f).SetEase(DG.Tweening.Ease.InOutSine);

            _seq.Restart();
        }

        private Rarity ChooseRarity(RarityConfig selected)
        {
            return _rarityData.Find(r => r.config == selected);
        }
     
        private void SetupSequence()
        {
            var t = rarityBlob.transform;
            // The rise target is fixed once, at Awake: 3 units above the blob's starting local
            // height.
            float y = t.localPosition.y + 3f;
            // After a 0.2 s offset, three tweens start together: a rise over 1 s, a Y scale to 0.9
            // over 1.5 s and an X scale to 1.1 over 1 s. Infinite yoyo loops play this back and
            // forth, and the sequence stays paused and alive so Refresh can restart it.
            _seq = DOTween.Sequence()
                .Insert(0.2f, t.DOLocalMoveY(y, 1f)
                    .SetEase(Ease.InBack))
                .Insert(0.2f, t.DOScaleY(0.9f, 1.5f)
                    .SetEase(Ease.OutBack))
                .Insert(0.2f, t.DOScaleX(1.1f, 1f)
                    .SetEase(Ease.OutQuart))
                .SetLoops(-1, LoopType.Yoyo)
                .Pause()
                .SetAutoKill(false);
        }
    }
}
