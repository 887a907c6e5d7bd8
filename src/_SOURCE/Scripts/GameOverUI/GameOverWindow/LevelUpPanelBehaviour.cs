/*
 * Level-up panel of the game-over window. When the window opens, it shows the current meta level,
 * hides the top bar, replays a prebuilt DOTween sequence and creates a requests entity flagged
 * isLevelUp. The sequence fades the level label out, re-reads the level, fades the label back in
 * with a scale pop, and then makes the continue button clickable. Continue closes the window,
 * clears the ray alpha, disables the button again and shows the top bar. CanBeShown follows the
 * meta isPlayerReadyToLevelUp flag.
 */
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.Common;
using Zalvevex.Sound;
using Zalvevex.UI;
using Zalvevex.TopBar;
using Zalvevex.Quests;
using Zenject;

namespace Zalvevex.GameOverWindow
{
    public class LevelUpPanelBehaviour : GameOverPanelBehaviour
    {
        public TextMeshProUGUI levelLabel;
        public Button continueButton;
        public RectTransform shield;
        public RawImage rays1;
        public RawImage rays2;
    
        /// <summary>
        /// Seconds added before every step of the sequence. It is read once, in Start, when the
        /// sequence is built.
        /// </summary>
        public float delay;
        public ParticleSystem _sparksBurst;
        public ParticleSystem _starsBurst;
        public AnimationCurve _bounce;
        public AudioClip longSound;
        public AudioClip shortSound;
        
        /// <summary>
        /// Backing value for LevelValue, whose setter also writes the label.
        /// </summary>
        private int _level;
    
        [Inject] private ExperienceConfig _experienceConfig;
        [Inject] private readonly TopBarService _topBarService;
        [Inject] private readonly SfxService _sfxService;
        [Inject] private readonly MusicService _musicService;

        private Sequence _mainTween;    
    
        protected override void Awake()
        {
            base.Awake();
            continueButton.onClick.AddListener(OnContinueClick);
            _window.Opened.Add(OnWindowOpened);
        }
    
        /// <summary>
        /// Empty override that does not call the base method, so nothing happens in this step for
        /// this panel.
        /// </summary>
        protected override void InjectGameOverWindowToPanels(GameOverWindowBehaviour gameOverWindow)
        {
        }
    
        private void Start()
        {
            CreateTweens();
        }

        private void OnWindowOpened()
        {
            // The label shows the level read now. ChangeLevelCallback re-reads it 1.1 s after
            // delay, while the label is faded out.
            LevelValue = _contexts.meta.metaLevelEntity.metaLevel.value;
            _topBarService.HideTopBar();
            _mainTween.Restart();

            RequestsEntity requestEntity = _contexts.requests.CreateEntity();
            requestEntity.isLevelUp = true;
        }

        private void OnContinueClick()
        {
            _window.Close();
            // Alpha goes back to zero so the rays fade in from nothing on the next opening; rays2
            // receives rays1's color with that alpha.
            Color rayColor = rays1.color;
            rayColor.a = 0;
            rays1.color = rayColor;
            rays2.color = rayColor;
            // Stays disabled until ShowButtonCallback, 1.8 s after delay in the next run.
            continueButton.interactable = false;
            _topBarService.ShowTopBar();
        }

        public override bool CanBeShown()
        {
            return _contexts.meta.isPlayerReadyToLevelUp;
        }

        private int GetLevelsToUp()
        {
            int levelsToUp = 0;
                
            SecureInt metaLevel = _contexts.meta.metaLevelEntity.metaLevel.value;
            SecureInt playerExp = _contexts.meta.experienceEntity.experience.value;
            List<int> expRequiredForLevels = _experienceConfig.expRequiredForLevels;

            while (IsNewLevelAvailable(metaLevel, expRequiredForLevels) &&
                   CanLevelUp(playerExp, expRequiredForLevels, metaLevel))
            {
                playerExp = new SecureInt(playerExp.Value - (expRequiredForLevels[metaLevel + 1] - expRequiredForLevels[metaLevel]));
                levelsToUp++;
                metaLevel = new SecureInt(metaLevel + 1);
            }

            return levelsToUp;
        }
    
        private bool IsNewLevelAvailable(int metaLevel, List<int> expRequiredForLevels)
        {
            return metaLevel + 1 < expRequiredForLevels.Count;
        }

        private bool CanLevelUp(int experience, List<int> expRequiredForLevels, int metaLevel)
        {
            return experience >= expRequiredForLevels[metaLevel + 1] - expRequiredForLevels[metaLevel];
        }

        private void CreateTweens()
        {
            // Timeline with delay d: at d the long sound plays and the shield rises from y -600
            // while growing to 2.4; at d+0.3 it bounces back to scale 1; at d+0.55 both rays fade
            // to 0.35; at d+0.8 the label fades out; at d+1.1 the level is re-read; at d+1.2 the
            // label fades in, jumping to scale 10 and shrinking to 1 by d+1.42.
            _mainTween = DOTween.Sequence();
            _mainTween.InsertCallback(delay, PlaySound);
            // From() makes -600 the start value and the shield's anchored y at build time the end
            // value.
            _mainTween.Insert(delay, shield.DOAnchorPosY(-600, 0.3f).From().SetEase(Ease.OutSine));
            _mainTween.Insert(delay, shield.DOScale(2.4f, 0.3f).SetEase(Ease.InSine));
            _mainTween.Insert(delay + .3f, shield.DOScale(1f, 0.3f).SetEase(_bounce));
            _mainTween.Insert(delay + .55f, rays1.DOFade(.35f,0.3f).SetEase(Ease.OutSine));    
            _mainTween.Insert(delay + .55f, rays2.DOFade(.35f,0.3f).SetEase(Ease.OutSine));    
            _mainTween.Insert(delay + .8f, levelLabel.DOFade(0,0.3f));
            _mainTween.InsertCallback(delay + 1.1f, ChangeLevelCallback);
            _mainTween.Insert(delay + 1.2f, levelLabel.DOFade(1,0.3f));
            _mainTween.Insert(delay + 1.2f, levelLabel.transform.DOScale(10,0.01f).SetEase(Ease.InCubic));
            _mainTween.Insert(delay + 1.22f, levelLabel.transform.DOScale(1,0.2f));
            _mainTween.InsertCallback(delay + 1.42f, PlayStarsBurstParticle);
            _mainTween.InsertCallback(delay + 1.42f, PlayShortSound);
            // At d+1.42 a 0.4 s shake runs, with 25 units per axis, vibrato 40, randomness 90, no
            // snapping and a fade-out, alongside both bursts and the short sound.
            _mainTween.Insert(delay + 1.42f, shield.DOShakePosition(0.4f, new Vector2(25f, 25f), 40, 90f, false, true));
            _mainTween.InsertCallback(delay + 1.42f, PlaySparksBurstParticle);
            // The button becomes clickable at d+1.8, and the music fades back in at d+4.0 after
            // PlaySound faded it out at d.
            _mainTween.InsertCallback(delay + 1.8f, ShowButtonCallback);
            _mainTween.InsertCallback(delay + 4.0f, PlayMusic);
            // Independent update, so the sequence runs on unscaled time even when the game's time
            // scale is zero.
            _mainTween.SetUpdate(true);
            // Kept alive and paused so OnWindowOpened can Restart it on every opening.
            _mainTween.SetAutoKill(false).Pause();
        }

        private void PlaySound()
        {
            _musicService.FadeOutMusic();
            _sfxService.PlayClip(longSound);
        }
        
        private void PlayShortSound()
        {
            _sfxService.PlayClip(shortSound);
        }

        private void PlayMusic()
        {
            _musicService.FadeInMusic();
        }
        
        private void PlaySparksBurstParticle()
        {
            _sparksBurst.Play();
        }
        
        private void PlayStarsBurstParticle()
        {
            _starsBurst.Play();
        }
        
        private void ChangeLevelCallback()
        {
             // The level read here can differ from the one shown at opening, and the label is
             // swapped while it is fully transparent.
             SecureInt newLevel = _contexts.meta.metaLevelEntity.metaLevel.value;
             LevelValue = newLevel;
        }

        private void ShowButtonCallback()
        {
            continueButton.interactable = true;
        }

        private int LevelValue
        {
            get
            {
                return _level;
            }
            
            set
            {
                _level = value;
                levelLabel.text = _level.ToString();
            }
        }
    }
}
