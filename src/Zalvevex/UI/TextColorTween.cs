using DG.Tweening;
using TMPro;
using UnityEngine;

namespace Zalvevex.UI
{
    // Colours a text with the first colour, then swings it to the second and back while there is one.
    [RequireComponent(typeof(TMP_Text))]
    public class TextColorTween : MonoBehaviour
    {
        public float duration = 1f;

        private DG.Tweening.Tween _tween;

        public void SetColor(Color[] colors)
        {
            var text = GetComponent<TMP_Text>();
            _tween?.Pause();
            text.color = colors[0];
            if (colors.Length > 1)
            {
                _tween = DOTween.To(() => text.color, c => text.color = c, colors[1], duration).SetLoops(-1, LoopType.Yoyo);
            }
        }
    }
}
