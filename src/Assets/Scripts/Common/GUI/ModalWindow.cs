/*
 * Builds and shows a reusable modal dialog from a ModalWindowParams. Open fills in the header,
 * icon, bottom text, an optional row with a sprite or render texture plus side text, and a pooled
 * set of buttons. It then shows the window through its CanvasGroup and rebuilds the layout at
 * once. Close hides it, turns off hardware back-key handling, lifts the round pause only if this
 * opening set it, and fires the static Closed event. Awake must run before Open, because it caches
 * the components that every setter uses.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.Common.GUI;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Common.GUI {
    public class ModalWindow : MonoBehaviour, IModalWindow {

        /// <summary>
        /// Zenject fills these: _contexts holds the round-pause flag, _modalConfig holds the
        /// default button sprites, and _diContainer injects sound components into spawned buttons.
        /// </summary>
        [Inject] readonly Contexts _contexts;
        [Inject] readonly ModalConfig _modalConfig;
        [Inject] readonly DiContainer _diContainer;

        public CanvasGroup closeButton;

        public Image icon;
        public TextMeshProUGUI headerText;

        public Button bgButton;

        public GameObject imageLayout;
        public GameObject image;
        public GameObject rawImage;

        public GameObject textRight;
        public GameObject textBottom;

        public GameObject buttonsPanel;
        public GameObject buttonPrefab;

        private CanvasGroup _canvasGroup;
        private Transform _buttonsPanelTransform;

        private TextMeshProUGUI _textRight;
        private TextMeshProUGUI _textBottom;

        private HorizontalLayoutGroup _imageLayout;
        private Image _image;
        private RawImage _rawImage;

        /// <summary>
        /// Records whether the current opening paused the round, so Close only unpauses a pause
        /// that Open set.
        /// </summary>
        private bool _pauseOnOpen;
        private HardwareButton _closeHardwareButton;

        public BetterEvent Opened = new BetterEvent(10);
        /// <summary>
        /// Closed is static, so all ModalWindow instances share it and the close of any window
        /// triggers its listeners. Opened belongs to each instance.
        /// </summary>
        public static BetterEvent Closed = new BetterEvent(10);

        /// <summary>
        /// Pool of spawned buttons that grows as needed and never shrinks; extra entries are
        /// deactivated instead of destroyed.
        /// </summary>
        private List<ButtonInstance> _buttons = new List<ButtonInstance>();

        private RectTransform _sizeFitter;

        private void Awake() {
            // Relies on child order: the layout root that gets rebuilt in Open must be the second
            // child.
            _sizeFitter = transform.GetChild(1).GetComponent<RectTransform>();

            _canvasGroup = GetComponent<CanvasGroup>();
            _textRight = textRight.GetComponent<TextMeshProUGUI>();
            _textBottom = textBottom.GetComponent<TextMeshProUGUI>();
            _imageLayout = imageLayout.GetComponent<HorizontalLayoutGroup>();
            _image = image.GetComponent<Image>();
            _rawImage = rawImage.GetComponent<RawImage>();
            _buttonsPanelTransform = buttonsPanel.transform;

            closeButton.GetComponent<Button>().onClick.AddListener(Close);
            _closeHardwareButton = closeButton.GetComponent<HardwareButton>();
            // Hardware close handling starts off; SetCloseButtonEnabled turns it on again for each
            // opening that allows closing.
            _closeHardwareButton.enabled = false;

            bgButton.onClick.AddListener(OnBGClick);
        }

        /// <summary>
        /// Background taps close the window only while the close button is interactable, so a
        /// dialog opened with CloseEnable false can't be dismissed by tapping outside it.
        /// </summary>
        void OnBGClick() {
            if (closeButton.interactable)
                Close();
        }

        public void Open(ModalWindowParams settings) {
            string customHdr = settings.Header;
            headerText.text = customHdr;



            SetIcon(settings.Icon);
            SetContent(settings.ContentBottom);
            SetImageContent(settings.Image, settings.RenderTexture, settings.RenderTextureSize, settings.ContentRight, settings.ImageLayoutHeight);
            SetButtons(settings.Buttons, settings.CloseEnable);
            SetOnCloseCallback(settings.OnClosed);

            // The assignment inside the condition stores settings.Pause for Close and pauses the
            // round when it is true.
            if (_pauseOnOpen = settings.Pause) {
                _contexts.core.isRoundPaused = true;
            }

            SetEnabled(true);
            Opened.Invoke();
            // Rebuilds right away so the sizes match the new content in this frame instead of
            // after the next layout pass.
            LayoutRebuilder.ForceRebuildLayoutImmediate(_sizeFitter);
        }

        public void Close() {
            if (_pauseOnOpen) {
                _contexts.core.isRoundPaused = false;
            }

            // Covers every pooled button, including inactive ones, so no hidden button keeps
            // reacting to the hardware back key.
            foreach (ButtonInstance button in _buttons) {
                button.backButton.enabled = false;
            }

            _closeHardwareButton.enabled = false;
            SetEnabled(false);
            Closed.Invoke();
        }

        /// <summary>
        /// A null or empty array only hides the panel and leaves the pooled buttons untouched. The
        /// close-button state is applied in every case.
        /// </summary>
        private void SetButtons(ButtonSetUp[] buttons, bool closeEnable) {
            if (buttons == null || buttons.Length == 0) {
                buttonsPanel.SetActive(false);
            } else {
                buttonsPanel.SetActive(true);
                ReserveButtonCount(buttons.Length);
                SetupButtons(buttons, closeEnable);
            }

            SetCloseButtonEnabled(closeEnable);
        }

        /// <summary>
        /// Creates only the missing buttons. With 2 pooled and 4 needed, i runs 2..3 and creates
        /// two, then indices 0-3 are activated. With 4 pooled and 1 needed, indices 1-3 are
        /// deactivated.
        /// </summary>
        private void ReserveButtonCount(int numButtons) {
            for (int i = _buttons.Count; i < numButtons; i++) {
                GameObject buttonObject = UnityEngine.Object.Instantiate(buttonPrefab);
                buttonObject.transform.SetParent(_buttonsPanelTransform, false);

                ButtonInstance buttonInstance = new ButtonInstance {
                    button = buttonObject.GetComponent<Button>(),
                    backButton = buttonObject.GetComponent<HardwareButton>(),
                    gameObject = buttonObject,
                    image = buttonObject.transform.Find("Image").GetComponent<Image>(),
                    text = buttonObject.GetComponentInChildren<TextMeshProUGUI>()
                };

                // The prefab's UIButtonSound needs manual injection because Instantiate bypasses
                // the container.
                _diContainer.Inject(buttonInstance.gameObject.GetComponent<UIButtonSound>());
                _buttons.Add(buttonInstance);
            }

            for (int i = 0; i < _buttons.Count; i++) {
                ButtonInstance button = _buttons[i];
                button.gameObject.SetActive(i < numButtons);
            }
        }

        private void SetupButtons(ButtonSetUp[] buttons, bool closeEnable) {
            for (int i = 0; i < buttons.Length; i++) {
                ButtonInstance instance = _buttons[i];
                // Pooled buttons are reused, so listeners from earlier openings must be cleared or
                // they would pile up.
                instance.button.onClick.RemoveAllListeners();

                instance.button.interactable = buttons[i].Interactable;

                if (buttons[i].CustomSprite != null) {
                    instance.button.image.sprite = buttons[i].CustomSprite;
                } else {
                    // The last button turns blue only when there is more than one. With 3 buttons,
                    // index 2 is blue and indices 0 and 1 are green; a single button is green.
                    instance.button.image.sprite = i > 0 && i == buttons.Length - 1 ? _modalConfig.buttonBlue : _modalConfig.buttonGreen;
                }

                if (buttons[i].CloseOnClick)
                    instance.button.onClick.AddListener(Close);

                if (buttons[i].OnClick != null)
                    instance.button.onClick.AddListener(buttons[i].OnClick.Invoke);

                // A button takes the hardware back key only when the close button is disabled, so
                // the key never has two handlers.
                instance.backButton.enabled = !closeEnable && buttons[i].IsBackButton;

                // Image and text are exclusive; TextSize only matters for text buttons.
                if (buttons[i].Image != null) {
                    instance.image.enabled = true;
                    instance.image.sprite = buttons[i].Image;
                    instance.text.enabled = false;
                } else {
                    instance.text.enabled = true;
                    instance.image.enabled = false;
                    instance.text.text = buttons[i].Text;
                    instance.text.fontSize = buttons[i].TextSize;
                }
            }
        }

        private void SetIcon(Sprite aIcon) {
            if (aIcon == null) {
                icon.enabled = false;
            } else {
                icon.enabled = true;
                icon.sprite = aIcon;
            }
        }

        private void SetContent(string content) {
            if (string.IsNullOrEmpty(content)) {
                textBottom.SetActive(false);
            } else {
                _textBottom.text = content;
                // Turning the object off and then on makes it run OnDisable/OnEnable even if it
                // was already active.
                textBottom.SetActive(false);
                textBottom.SetActive(true);
            }
        }

        private void SetOnCloseCallback(Action action) {
            if (action!=  null) {
                // once is declared before it is assigned so the lambda can unsubscribe itself; the
                // callback runs on the next Closed invoke only. Because Closed is static, that can
                // be the close of any window.
                Action once = null;
                once = () => { Closed.Remove(once); action(); };
                Closed.Add(once);
            }
        }

        private void SetImageContent(Sprite image, RenderTexture renderTexture, Vector2 renderTextureSize, string content, float imageLayoutHeight) {
            // The row is hidden only when there is no side text, no sprite and no render texture.
            if (string.IsNullOrEmpty(content) && image == null && renderTexture == null) {
                imageLayout.SetActive(false);
            } else {
                imageLayout.SetActive(false);
                imageLayout.SetActive(true);

                // A width delta of 0 keeps the anchored width, and the height comes from the
                // params.
                _imageLayout.GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, imageLayoutHeight);

                if (string.IsNullOrEmpty(content)) {
                    textRight.SetActive(false);
                } else {
                    textRight.SetActive(true);
                    _textRight.text = content;
                }

                // A render texture takes precedence over a sprite when both are given.
                if (renderTexture != null) {
                    rawImage.SetActive(true);
                    this.image.SetActive(false);

                    _rawImage.texture = renderTexture;
                    _rawImage.rectTransform.sizeDelta = renderTextureSize;
                } else if (image != null) {
                    this.image.SetActive(true);
                    rawImage.SetActive(false);

                    _image.sprite = image;
                } else {
                    this.image.SetActive(false);
                    rawImage.SetActive(false);
                }
            }
        }

        private void SetCloseButtonEnabled(bool isEnabled) {
            // A disabled close button is invisible, ignores clicks and raycasts, and its hardware
            // key is off.
            closeButton.alpha = isEnabled ? 1.0f : 0.0f;
            closeButton.interactable = isEnabled;
            closeButton.blocksRaycasts = isEnabled;
            _closeHardwareButton.enabled = isEnabled;
        }

        /// <summary>
        /// The window is hidden through the CanvasGroup instead of deactivating the GameObject, so
        /// it stays active and keeps its listeners between openings.
        /// </summary>
        private void SetEnabled(bool isEnabled) {
            _canvasGroup.alpha = isEnabled ? 1.0f : 0.0f;
            _canvasGroup.interactable = isEnabled;
            _canvasGroup.blocksRaycasts = isEnabled;
        }

        /// <summary>
        /// This is a struct, so list reads return copies; its fields are references, so those
        /// copies still point at the same components.
        /// </summary>
        private struct ButtonInstance {
            public Button button;
            public HardwareButton backButton;
            public GameObject gameObject;
            public Image image;
            public TextMeshProUGUI text;
        }
    }
}
