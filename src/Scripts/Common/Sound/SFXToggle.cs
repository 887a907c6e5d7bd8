/*
 * Binds a UI toggle to the persisted sound-effects setting: on Start it shows the stored value and
 * label, then each user change updates the label and writes the value through SoundsService to
 * SfxService.
 */
using UnityEngine;
using Zenject;
using UnityEngine.UI;
using TMPro;
using Zalvevex.Common;

namespace Zalvevex
{
    public class SFXToggle : MonoBehaviour
    {
        private const string ON = "on";
        private const string OFF = "off";

        public TextMeshProUGUI label;

        private Toggle _toggle;

        [Inject]
        readonly SoundsService _sounds;
        [Inject]
        readonly LocalizationService _localization;

        void Start()
        {
            _toggle = GetComponent<Toggle>();
            // The initial value is set before the listener is added, so this assignment does not
            // call ValueChanged or write storage again.
            _toggle.isOn = _sounds.SFXIsEnabled;
            SetLabel(_sounds.SFXIsEnabled);
            _toggle.onValueChanged.AddListener(ValueChanged);
        }

        private void ValueChanged(bool isEnabled)
        {
            SetLabel(isEnabled);
            _sounds.SFXIsEnabled = isEnabled;
        }

        private void SetLabel(bool isEnabled)
        {
            // ON and OFF are localization keys, not displayed text.
            var text = isEnabled ? ON : OFF;
            label.text = _localization.GetLocalizedText(text);
        }
    }
}
