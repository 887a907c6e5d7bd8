/*
 * Drives the biome selection window. A horizontal swiper lists all bound biomes, and the centred
 * one becomes the preview, whose name, requirement label and confirm button are shown. Changing
 * the preview plays a paused, reusable tween that slides and fades the labels out, swaps their
 * content at the midpoint, then brings them back. Confirming only posts a change-starting-biome
 * request. Listener entities in the meta context report unlocked and newly unlocked biomes, and
 * these drive the one-time new-biome indicator.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.UI.Carousel;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    public class SelectBiomeWindow : MonoBehaviour, IUnlockedBiomeListener, INewUnlockedBiomeListener
    {
        [Inject] private Contexts _contexts;

        [Inject] private List<Biome> _biomes;
        [Inject] private BiomeService _biomeService;
        [Inject] protected LocalizationService _localization;
        [Inject(Id = "unaffordable")] private readonly Material _grayscale;

        /// <summary>
        /// Biome currently centred in the swiper. UpdateCallback reads it when the tween reaches
        /// its midpoint.
        /// </summary>
        private Biome _previewBiome;

        public HorizontalSwiper swiper;
        public Button backButton;
        public Button confirmButton;

        public TextMeshProUGUI _biomeName;
        public TextMeshProUGUI _requirementLabel;

        public GameObject newUnlockedBiomeIndicator;

        private Image _buttonImage;
        /// <summary>
        /// Set by OnNewBiomeUnlocked, and cleared the first time that biome is shown while the
        /// window flag is set.
        /// </summary>
        private Biome _newUnlockedBiome;

        private Sequence _tween;

        private const string LEVEL_REQUIRED = "biome_level_required";
        private const string VISIT_REQUIRED = "biome_bonfire_required";

        /// <summary>
        /// When false, UpdateCallback skips the new-unlock indicator check. OnBiomeUnlocked sets it
        /// false through Refresh(false).
        /// </summary>
        private bool _windowOpened = false;

        /// <summary>
        /// Creates a meta entity that carries this window as the new-unlock listener, so
        /// OnNewBiomeUnlocked receives newly unlocked biomes.
        /// </summary>
        [Inject]
        private void Inject(Contexts contexts)
        {
            var meta = contexts.meta.CreateEntity();
            meta.AddNewUnlockedBiomeListener(this);
        }

        private void Start()
        {
            _buttonImage = confirmButton.GetComponent<Image>();
            SetupButtons();
            swiper.PopulateContainer(_biomes.Cast<ScriptableObject>().ToList());
            swiper.GameObjectSelected.Add(ElementSelected);
            GetComponent<Window>().Opened.Add(Opened);
            _contexts.meta.CreateEntity().AddUnlockedBiomeListener(this);
            SetupSequence();
        }

        /// <summary>
        /// Centres the swiper on the current starting biome and shows it at once through
        /// UpdateCallback, without the tween. If no element holds that biome, nothing changes.
        /// </summary>
        private void Opened()
        {
            var objects = swiper.GetAllObjects();
            _windowOpened = true;

            foreach (var o in objects)
            {
                var carouselElement = o.GetComponent<CarouselElement>();
                var biome = carouselElement.DataCache as Biome;

                if (Contexts.sharedInstance.meta.startingBiome.value == biome)
                {
                    swiper.CenterSwiperOnObject(o, true);
                    _previewBiome = biome;
                    UpdateCallback();
                    return;
                }
            }
        }

        #region Buttons

        private void SetupButtons()
        {
            confirmButton.onClick.AddListener(ConfirmSelectedBiome);
        }

        /// <summary>
        /// Does nothing when no starting biome exists or the preview already is the starting biome.
        /// Otherwise it leaves the change to whatever handles the request entity.
        /// </summary>
        private void ConfirmSelectedBiome()
        {
            if (Contexts.sharedInstance.meta.hasStartingBiome)
            {
                if (Contexts.sharedInstance.meta.startingBiome.value != _previewBiome)
                {
                    var request = Contexts.sharedInstance.requests.CreateEntity();
                    request.AddChangeStartingBiomeRequest(_previewBiome);
                }
            }
        }

        #endregion

        #region SwiperCallbacks

        private void ElementSelected(GameObject aObject)
        {
            var carouselElement = aObject.GetComponent<CarouselElement>();
            _previewBiome = carouselElement.DataCache as Biome;
            Refresh();
        }

        #endregion

        /// <summary>
        /// The same sequence is restarted on each selection and rewinds from its start, so rapid
        /// swipes replay the full out-and-in animation and the content swap at 0.35 s.
        /// </summary>
        private void Refresh(bool windowOpened = true)
        {
            _windowOpened = windowOpened;
            _tween.Restart();
        }

        private void UpdateCallback()
        {
            var biome = _previewBiome;
            // A locked biome blocks the confirm button and greys it with the shared material. An
            // unlocked biome restores the default material.
            var biomeUnlocked = _biomeService.IsUnlocked(biome);

            confirmButton.interactable = biomeUnlocked;
            _buttonImage.material = biomeUnlocked ? null : _grayscale;

            _biomeName.SetText(_localization.GetLocalizedText(biome.biomeName));

            if (biomeUnlocked)
            {
                _requirementLabel.enabled = false;
            }
            else
            {
                // Below the biome's player level, the level message is shown. With enough level
                // but still locked, the bonfire message is used. Both are formatted with
                // biome.playerLevel.
                if ((int) _contexts.meta.metaLevel.value < biome.playerLevel)
                {
                    var localizedPlayerLvl = _localization.GetLocalizedText(LEVEL_REQUIRED);
                    _requirementLabel.SetText(string.Format(localizedPlayerLvl, biome.playerLevel));
                }
                else
                {
                    var localizedBonfireVisitLabel =
                        _localization.GetLocalizedText(VISIT_REQUIRED);
                    _requirementLabel.SetText(string.Format(localizedBonfireVisitLabel, biome.playerLevel));
                }
                _requirementLabel.enabled = true;
            }

            if (_windowOpened)
            {
                CheckIfNewUnlocked(biome);
            }
        }

        private void SetupSequence()
        {
            // Both phases last 0.35 s. The labels rise to 500 and fade out, UpdateCallback swaps
            // the content while they are hidden, then they return to 275 and 232 and fade in.
            _tween = DOTween.Sequence();

            _tween.Insert(0f, _biomeName.rectTransform.DOAnchorPosY(500f, 0.35f).SetEase(Ease.InBack));
            _tween.Insert(0f, _requirementLabel.rectTransform.DOAnchorPosY(500f, 0.35f).SetEase(Ease.InBack));

            _tween.Insert(0f, _biomeName.DOFade(0f, 0.35f));
            _tween.Insert(0f, _requirementLabel.DOFade(0f, 0.35f));

            _tween.InsertCallback(0.35f, () => { UpdateCallback(); });
            _tween.Insert(0.35f, _biomeName.rectTransform.DOAnchorPosY(275f, 0.35f).SetEase(Ease.OutBack));
            _tween.Insert(0.35f, _requirementLabel.rectTransform.DOAnchorPosY(232f, 0.35f).SetEase(Ease.OutBack));

            _tween.Insert(0.35f, _biomeName.DOFade(1f, 0.35f));
            _tween.Insert(0.35f, _requirementLabel.DOFade(1f, 0.35f));

            // Running independently of the time scale keeps the sequence playing when the time
            // scale is zero. Disabling auto-kill and pausing it lets Refresh restart the same
            // sequence again and again.
            _tween.SetUpdate(true).SetAutoKill(false).Pause();
        }

        public void OnBiomeUnlocked(Biome biome)
        {
            _previewBiome = biome;
            Refresh(false);
        }

        private void CheckIfNewUnlocked(Biome biome)
        {
            // The indicator appears once for the newly unlocked biome. Clearing the field hides it
            // on later visits.
            if (_newUnlockedBiome != null && biome == _newUnlockedBiome)
            {
                newUnlockedBiomeIndicator.SetActive(true);
                _newUnlockedBiome = null;
            }
            else
            {
                newUnlockedBiomeIndicator.SetActive(false);
            }
        }

        public void OnNewBiomeUnlocked(Biome biome)
        {
            _newUnlockedBiome = biome;
        }
    }
}
