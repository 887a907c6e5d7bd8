/*
 * Refreshes every frame from UnbiasedTime's current time and stays at zero once the target has
 * passed.
 */
using System;
using TMPro;
using UnityEngine;

namespace Zalvevex.Common.GUI
{
    // A label counting down to a time: hh:mm:ss, or mm:ss without hours.
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class Counter : MonoBehaviour
    {
        private TextMeshProUGUI _label;
        private DateTime _target;
        private bool _showHours;

        public void Set(DateTime target, bool showHours)
        {
            _target = target;
            _showHours = showHours;
            Refresh();
        }

        private void Update()
        {
            Refresh();
        }

        private void Refresh()
        {
            // Fetched lazily so Set works even if it is called before this component has cached
            // its label.
            if (_label == null)
            {
                _label = GetComponent<TextMeshProUGUI>();
            }
            TimeSpan left = _target - UnbiasedTime.Instance.Now();
            if (left < TimeSpan.Zero)
            {
                left = TimeSpan.Zero;
            }
            // Total hours or minutes are printed without wrapping: 1 day 2 h 3 min 4 s shows
            // 26:03:04, or 1563:04 without hours.
            _label.text = _showHours
                ? string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds)
                : string.Format("{0:00}:{1:00}", (int)left.TotalMinutes, left.Seconds);
        }
    }
}
