using DG.Tweening;
using UnityEngine;

namespace Zalvevex.UI
{
    // Pops the object in: scales it from nothing to its size after a delay.
    public class PoppingTween : MonoBehaviour
    {
        public float duration = 0.3f;
        public Ease ease = Ease.OutBack;

        private Vector3 _size;

        private void Awake()
        {
            _size = transform.localScale;
        }

        public void Animate(float delay)
        {
            transform.localScale = Vector3.zero;
            transform.DOScale(_size, duration).SetDelay(delay).SetEase(ease);
        }
    }
}
