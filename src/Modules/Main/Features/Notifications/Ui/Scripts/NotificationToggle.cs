/*
 * Settings toggle that shows and edits the notifications-enabled flag. Its window's Opened event
 * re-reads the meta state, and user changes replace NotificationState, which other systems persist
 * and broadcast.
 */
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Notifications
{
    public class NotificationToggle : MonoBehaviour
    {
        public TextMeshProUGUI label;

        private const string ON = "on";
        private const string OFF = "off";

        private Toggle _toggle;

        [Inject] private readonly LocalizationService _localization;
        [Inject] private readonly Contexts _contexts;

        private void Start()
        {
            GetComponentInParent<Window>().Opened.Add(Refresh);
            _toggle = GetComponent<Toggle>();
            _toggle.onValueChanged.AddListener(ValueChanged);
            Refresh();
        }

        private void Refresh()
        {
            // Unity's Toggle raises onValueChanged when isOn changes, so this can call
            // ValueChanged and replace NotificationState with the value just read.
            _toggle.isOn = _contexts.meta.notificationState.notificationsEnabled;
            SetLabel(_contexts.meta.notificationState.notificationsEnabled);
        }

        private void ValueChanged(bool isEnabled)
        {
            SetLabel(isEnabled);
            _contexts.meta.ReplaceNotificationState(isEnabled);
        }

        private void SetLabel(bool isEnabled)
        {
            var text = isEnabled ? ON : OFF;
            // The on and off keys are localized.
            label.text = _localization.GetLocalizedText(text);
        }
    }
}
