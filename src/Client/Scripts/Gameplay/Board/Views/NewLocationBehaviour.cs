/*
 * Shows the localized name of a newly visited biome, with a sound and a fade in, hold and fade out
 * of its CanvasGroup. In Awake it registers as an IBiomeVisitedView on a ui entity, so
 * ShowBiomeVisitedWindowSystem calls BiomeVisited.
 */
using DG.Tweening;
using Zalvevex.Common;
using Zalvevex.Sound;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class NewLocationBehaviour : MonoBehaviour , IBiomeVisitedView
    {
        public TextMeshProUGUI nameLabel;
        public AudioClip sound;
        private CanvasGroup _window;
        private Sequence _sequence;

        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly SfxService _sfxService;
        [Inject] protected LocalizationService _localization;

        private void Awake()
        {
            _window = GetComponent<CanvasGroup>();
            _contexts.ui.CreateEntity().AddBiomeVisitedView(this);
            CreateSequence();
        }

        public void BiomeVisited(Biome biome)
        {
            string localizedText = _localization.GetLocalizedText(biome.biomeName);

            // With no localized text, neither the sound nor the animation plays.
            if (string.IsNullOrEmpty(localizedText))
                return;

            _sfxService.PlayClip(sound);

            nameLabel.SetText(localizedText);
            _sequence.Restart();
        }

        private void CreateSequence()
        {
            // The timeline fades in from 0 to 1 s, holds until 2 s and fades out from 2 to 3 s. It
            // is paused and not auto-killed, so Restart can replay it on each visit.
            _sequence = DOTween.Sequence()
                .Append(_window.DOFade(1f, 1f).SetEase(Ease.Linear))
                .AppendInterval(1f)
                .Insert(2f, _window.DOFade(0f, 1f).SetEase(Ease.Linear))
                .Pause()
                .SetAutoKill(false);
        }
	}
}
