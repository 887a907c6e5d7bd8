/*
 * Renders one perk in a scrolled list with two overlaid views and cross-fades between them. The
 * basic view shows an icon, a name and a value, and the detail view shows a formatted description.
 * Injection shows the basic view, and SetData fills the fields and returns to the basic view.
 */
using DG.Tweening;
using TMPro;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Effect.Perk;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex
{
    public class PerkElement : ScrolledListElement<PerkConfig>
    {
        // string of localization constant
        private const string DETAIL = "detail_";

        public TextMeshProUGUI perkName;
        public TextMeshProUGUI perkValue;
        public TextMeshProUGUI perkDetail;
        public Image           image;

        public  CanvasGroup basic;

        public CanvasGroup detail;

        private LocalizationService _localization;


        [Zenject.Inject]
        private void Init(LocalizationService localization)
        {
            _localization = localization;
            // Runs at injection, before any SetData, so an element that has no data yet shows the
            // basic view.
            SetBasicData();
        }

        public override void SetData(PerkConfig data, Transform parentTransform)
        {
            base.SetData(data, parentTransform);
            Refresh();
        }

        public void Refresh()
        {
            // Hides both views while the fields are filled, then shows only the basic one, so a
            // reused row that was showing details comes back in basic mode.
            basic.alpha  = 0;
            detail.alpha = 0;

            image.sprite  = DataCache.perkSprite;
            perkName.text = _localization.GetLocalizedText(DataCache.perkName);
            perkValue.text = DataCache.ToString();

            // The localized text for "detail_" plus the perk name is a format string whose {0}
            // receives GetValue().
            perkDetail.text = string.Format(_localization.GetLocalizedText(DETAIL + DataCache.perkName), DataCache.GetValue());

            basic.alpha = 1;
        }

        public void ChangeData()
        {
            // Swaps the two alphas. From basic 1 and detail 0, basic fades to 0 and detail fades
            // to 1 over 0.2 s; a call made during a fade swaps the in-between values.
            float tempAlpha = basic.alpha;
            float tempDetailAlpha = detail.alpha;
            basic.DOFade(tempDetailAlpha, 0.2f);
            detail.DOFade(tempAlpha, 0.2f);
        }

        private void SetBasicData()
        {
            basic.alpha  = 1;
            detail.alpha = 0;
        }
    }
}
