/*
 * Counts the label's integer up or down from a start value to a target over a set duration, after
 * a delay. Timing uses real time since startup, so time scale has no effect on it.
 */
using System.Collections;

using TMPro;

using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.UI
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class ProgressValueBehaviour : UIEffectBehaviour
    {
        public float delay;
        public float duration;

        TextMeshProUGUI _valueLabel;

        public int DisplayedValue
        {
            set { _valueLabel.SetText("{0}", value); }
        }

        void Awake()
        {
            _valueLabel = GetComponent<TextMeshProUGUI>();
        }

        public void Play(int startValue, int targetValue)
        {
            // Stops an earlier count first so two coroutines never write to the same label.
            StopAllCoroutines();
            StartCoroutine(ProgressValue(startValue, targetValue));
        }

        IEnumerator ProgressValue(int startValue, int endValue)
        {
            yield return new WaitForSeconds(delay);

            var startTime = Time.realtimeSinceStartup;

            do
            {
                // With start 0, end 100 and duration 2, after 0.5 seconds t = 0.25, which displays
                // 25. Lerp clamps t, so an overshoot on the last frame stays at the end value.
                var t = (Time.realtimeSinceStartup - startTime) / duration;
                DisplayedValue = Mathf.FloorToInt(Mathf.Lerp(startValue, endValue, t));

                yield return null;
            }
            while (Time.realtimeSinceStartup < startTime + duration);

            // Makes sure the exact target is displayed, whatever the last frame's t was.
            DisplayedValue = endValue;
        }
    }
}
