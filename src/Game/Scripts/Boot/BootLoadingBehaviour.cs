/*
 * Animates a UI image's fill to follow the boot progress reported by a BootStrapper on the same
 * GameObject, and drops that subscription when the game restarts.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex
{
    public class BootLoadingBehaviour : MonoBehaviour, IGameRestart
    {
        public Ease ease;
        public Image fill;

        private BootStrapper _bootstraper;

        // Start is called before the first frame update
        void Start()
        {
            _bootstraper = GetComponent<BootStrapper>();
            _bootstraper.OnProgressChanged += HandleProgressChanged;
        }

        public void OnGameRestart()
        {
            _bootstraper.OnProgressChanged -= HandleProgressChanged;
        }

        private void HandleProgressChanged(float newProgress)
        {
            // Each report starts a new 0.15 s tween from the current fill amount, and
            // SetUpdate(true) keeps it running regardless of time scale.
            DOTween.To(() => fill.fillAmount, x => fill.fillAmount = x, newProgress, 0.15f).SetUpdate(true).SetEase(ease);
        }
    }
}
