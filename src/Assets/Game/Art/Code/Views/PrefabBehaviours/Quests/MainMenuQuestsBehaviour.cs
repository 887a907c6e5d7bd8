/*
 * Drives the main-menu quests panel. A button toggles one reusable, paused DOTween sequence that
 * grows the container and scales the panel in: played forward to show, backwards to hide. Showing
 * stamps the meta last-time-quests-visible date with the unbiased clock. An indicator stays lit
 * while the last claim is later than that stamp. The panel also hides when the parent window
 * closes or the game leaves the main menu.
 */
using DG.Tweening;
using System;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Quests;
using Zalvevex.Sound;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Quests
{
    public class MainMenuQuestsBehaviour : MonoBehaviour, ILastQuestClaimedDateListener, ILastTimeQuestsVisibleDateListener, IGameStateListener
    {
        public Button button;
        public RectTransform questsPanelContainer;
        public QuestsPanelBehaviour questsPanel;
        public Transform questsBG;
        public Ease panelEase;
        public float sequenceLength;
        public Image scrollImage;
        public Image scrollBgImage;
        public Sprite showSprite;
        public Sprite hideSprite;
        public Transform indicator;
        public AudioClip showPanelSound;
        public AudioClip hidePanelSound;
        
        /// <summary>
        /// Never auto-killed, so the same sequence can be restarted and played backwards any number
        /// of times.
        /// </summary>
        private Sequence _showPanelSequence;
        /// <summary>
        /// Flips as soon as a show or hide starts, before the animation finishes.
        /// </summary>
        private bool _isPanelShown;
        private bool _isButtonClickable;
        private Window _mainMenuWindow;

        [Zenject.Inject]
        private readonly Contexts _contexts;

        [Zenject.Inject]
        private readonly SfxService _sfxService;


        private void Awake()
        {
            // Must run before HidePanels: the sequence captures the container's authored size as
            // its target, which HidePanels then collapses to zero height.
            CreateSequence();

            button.onClick.AddListener(OnButtonClick);
            HidePanels();
            SetBGActive(false);

            _contexts.meta.CreateEntity().AddLastQuestClaimedDateListener(this);
            _contexts.meta.CreateEntity().AddLastTimeQuestsVisibleDateListener(this);
            _contexts.meta.CreateEntity().AddGameStateListener(this);

            _mainMenuWindow = GetComponentInParent<Window>();
            _mainMenuWindow.Closed.Add(OnMainMenuClosed);

            UpdateIndicatorVisibility();
        }

        private void OnMainMenuClosed()
        {
            HidePanel();
        }

        private void OnButtonClick()
        {
            // Clicks during an animation are ignored, so the direction can't flip mid-sequence.
            if (_showPanelSequence.IsPlaying())
            {
                return;
            }

            if (!_isPanelShown)
            {
                ShowPanel();
            }
            else
            {
                HidePanel();
            }
        }

        private void HidePanel()
        {
            // HidePanel also runs on window close and state change, so the sound plays only when
            // the panel was actually open.
            if (_isPanelShown)
            {
                _sfxService.PlayClip(hidePanelSound);
            }

            _showPanelSequence.PlayBackwards();
            _isPanelShown = false;
        }

        private void ShowPanel()
        {
            _sfxService.PlayClip(showPanelSound);
            _showPanelSequence.Restart();
            questsPanel.Animate();
            // Marks the quests as seen now, which hides the indicator through
            // OnLastTimeQuestsVisibleDateChanged.
            _contexts.meta.ReplaceLastTimeQuestsVisibleDate(UnbiasedTime.Instance.Now());
            _isPanelShown = true;
        }

        private void CreateSequence()
        {
            Vector2 questsPanelContainerSize = questsPanelContainer.sizeDelta;

            _showPanelSequence = DOTween.Sequence();
            _showPanelSequence.InsertCallback(0, OnSequenceStart);
            _showPanelSequence.Insert(0, DOTween.To(() => questsPanelContainer.sizeDelta, x => questsPanelContainer.sizeDelta = x, new Vector2(questsPanelContainerSize.x, questsPanelContainerSize.y), sequenceLength).SetEase(panelEase));
            _showPanelSequence.Insert(0, questsPanel.transform.DOScaleY(1, sequenceLength).SetEase(panelEase));
            _showPanelSequence.Insert(0, scrollImage.transform.DOScale(Vector3.one * .65f, sequenceLength).SetEase(Ease.OutQuad));
            _showPanelSequence.InsertCallback(sequenceLength / 2, InMiddleOfSequence);
            _showPanelSequence.SetAutoKill(false).Pause();        
        }

        private void InMiddleOfSequence()
        {
            // Reads _isPanelShown, which ShowPanel and HidePanel set right after starting the
            // sequence, so the sprite matches the state being moved to.
            scrollBgImage.sprite = _isPanelShown ? hideSprite : showSprite;
        }

        private void OnSequenceStart()
        {
            HidePanels();
            SetBGActive(_isPanelShown);
        }

        private void SetBGActive(bool value)
        {
            questsBG.gameObject.SetActive(value);
        }

        private void HidePanels()
        {
            // Only the height and vertical scale go to zero; width and the other scale axes are
            // kept.
            questsPanelContainer.sizeDelta = new Vector2(questsPanelContainer.sizeDelta.x, 0);
            questsPanel.transform.localScale = new Vector3(questsPanel.transform.localScale.x, 0, questsPanel.transform.localScale.z);
        }

        private void UpdateIndicatorVisibility()
        {
            // Needs both dates in the meta context. Example: claimed 10:05, last seen 10:00 lights
            // the indicator; equal times hide it.
            indicator.gameObject.SetActive(_contexts.meta.lastQuestClaimedDate.value > _contexts.meta.lastTimeQuestsVisibleDate.value);
        }

        #region Callbacks
        public void OnLastQuestClaimedDateChanged(DateTime dateTime)
        {
            // While the panel is open a new claim counts as seen at once, so the indicator does
            // not light under the open panel.
            if (_isPanelShown)
            {
                _contexts.meta.ReplaceLastTimeQuestsVisibleDate(UnbiasedTime.Instance.Now());
            }

            UpdateIndicatorVisibility();
        }
        #endregion


        public void OnLastTimeQuestsVisibleDateChanged(DateTime dateTime)
        {
            UpdateIndicatorVisibility();
        }

        public void StateChanged(GameState prev, GameState current)
        {
            // Leaving the main menu for any state closes the panel; entering it changes nothing.
            if(prev == GameState.MainMenu)
            {
                HidePanel();
            }
        }
    }
}
