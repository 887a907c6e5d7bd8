/*
 * Shows a floating bonfire label and a particle effect in response to bonfire events. Injection
 * builds one paused, reusable DOTween sequence, registers this view on a new UI entity, and
 * matches the particle to whether the current biome is unlocked; OnEnable matches it again.
 * BonfireUnlocked either hands off to a BonfireCameraBehaviour on the same object, which is passed
 * RunVisualEffects at setup, or runs the effects directly: particle on, lit colour, sound, then
 * the label animation. BonfireInaccessible reuses the same animation with a formatted message.
 * OnDestroy destroys the entity if it is still enabled.
 */
using System;
using DG.Tweening;
using Zalvevex.Common;
using Zalvevex.Sound;
using Zalvevex.Tutorial;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Board
{
    public class BonfireBehaviour : MonoBehaviour, IBonfireView
    {
        private const string BONFIRE_LIT = "bonfire_lit";
        private const string BONFIRE_INACCESSIBLE = "bonfire_inaccessible";
        public bool useSlowMotionEffect;

        public TextMeshProUGUI label;
        public Color litColor;
        public Color inaccessibleColor;
        public ParticleSystem particle;
        public AudioClip litSound;
        private Sequence _sequence;
        private LocalizationService _localizations;
        private BiomeService _biomeService;
        private Vector2 _initialAnchoredPos;
        private BonfireCameraBehaviour _slowMotionBehaviour;
        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly SfxService _sfxService;
        private UiEntity _viewEntity;

        private void Awake()
        {
            particle.Stop();
        }

        [Inject]
        private void Inject(BiomeService biomeService, LocalizationService localizations)
        {
            SetupSequence();

            _viewEntity = Contexts.sharedInstance.ui.CreateEntity();
            _viewEntity.AddBonfireView(this);
            label.alpha = 0;

            // SetupSequence has already run, and its rise target was computed from this same
            // position, so Play can snap the label back here before every run.
            _initialAnchoredPos = label.rectTransform.anchoredPosition;
            _localizations = localizations;
            _biomeService = biomeService;

            RefreshParticle();

            if (useSlowMotionEffect)
                SetupSlowMotion();
        }

        private void OnEnable()
        {
            RefreshParticle();
        }

        private void OnDestroy()
        {
            if (_viewEntity != null && _viewEntity.isEnabled)
                _viewEntity.Destroy();
            _viewEntity = null;
        }

        public void BonfireUnlocked()
        {
            // Inactive objects skip all effects, including slow motion, and the event is not
            // replayed later. Only the particle state is restored by OnEnable.
            if (!gameObject.activeInHierarchy)
                return;

            if (useSlowMotionEffect)
                _slowMotionBehaviour.BonfireUnlocked();
            else
                RunVisualEffects();
        }

        public void SetBonfireParticle(bool isOn)
        {
            if (isOn)
                particle.Play();
            else
                particle.Stop();
        }

        private void PlaySound()
        {
            if (_sfxService != null)
                _sfxService.PlayClip(litSound);
        }

        public void BonfireInaccessible(int requiredLevel)
        {
            // The localized text is used as a format string, so any {0} placeholder receives
            // requiredLevel.
            string inaccessibleText = string.Format(_localizations.GetLocalizedText(BONFIRE_INACCESSIBLE), requiredLevel);
            label.color = inaccessibleColor;
            Play(inaccessibleText);
        }

        public void Play(string text)
        {
            // Resetting the position first means an interrupted earlier run cannot leave the text
            // starting higher up.
            label.rectTransform.anchoredPosition = _initialAnchoredPos;
            label.SetText(text);
            PlaySequence();
        }

        private void PlaySequence()
        {
            _sequence.Restart();
        }

        /// <summary>
        /// Timeline: fade in over 0 to 0.5 s, rise one unit over 0 to 2 s, fade out over 1 to 1.5
        /// s. Auto-kill is off and the sequence starts paused, so the single instance can be
        /// restarted by every Play call instead of being rebuilt.
        /// </summary>
        private void SetupSequence() => _sequence = DOTween
            .Sequence()
            .Insert(0, label.DOFade(1, 0.5f))
            .Insert(0, label.rectTransform.DOAnchorPosY(label.rectTransform.anchoredPosition.y + 1f, 2f))
            .Insert(1, label.DOFade(0, 0.5f))
            .SetAutoKill(false)
            .Pause();

        private void RunVisualEffects()
        {
            string litText = _localizations.GetLocalizedText(BONFIRE_LIT);
            SetBonfireParticle(true);
            label.color = litColor;
            PlaySound();
            Play(litText);
        }

        private void RefreshParticle()
        {
            // _biomeService is null until Inject runs, so an OnEnable before that does nothing.
            if (particle != null && _biomeService != null)
            {
                bool isCurrentBiomeUnlocked = _biomeService.IsCurrentBiomeUnlocked();
                SetBonfireParticle(isCurrentBiomeUnlocked);
            }
        }

        private void SetupSlowMotion()
        {
            _slowMotionBehaviour = GetComponent<BonfireCameraBehaviour>();

            // Fails at injection, not at the first unlock, when the flag is set but the component
            // is missing.
            if (_slowMotionBehaviour == null)
                throw new Exception("BonfireBehaviour - using slow motion without appropriate script added!");

            _slowMotionBehaviour.Initialize(RunVisualEffects);
        }
    }
}
