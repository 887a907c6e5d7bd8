/*
 * Carries the settings that ModalWindow.Open reads for one opening of the dialog, with fluent
 * setters that each assign a property and return the same instance so calls can be chained.
 * Default gives a preset with a localized attention header, a centred position, a round pause and
 * closing enabled. TextAlign derives a TextMeshPro alignment from the Position anchor, and
 * ModalWindowPosition offers three common anchors for Position.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Common.GUI {
    [Serializable]
    public class ModalWindowParams {
		/// <summary>
		/// Resolves the localization service from the project container on every access rather than
		/// caching it.
		/// </summary>
		static LocalizationService _localization {
			get { return ProjectContext.Instance.Container.Resolve<LocalizationService>(); }
		}

        public const string ATTENTION_HEADER_CODE = "attention_header";

        /// <summary>
        /// Gives the image row a height of 100 and a render texture a size of 200 by 200 when the
        /// caller sets neither.
        /// </summary>
        public ModalWindowParams() {
            ImageLayoutHeight = 100;
            Image = null;
            RenderTexture = null;
            RenderTextureSize = new Vector2(200, 200);
            ContentRight = null;
            ContentBottom = null;
        }

        public string ContentRight { get; set; }
        public string ContentBottom { get; set; }

        public string Header { get; set; }
        public float ImageLayoutHeight { get; set; }
        public Sprite Image { get; set; }
        public RenderTexture RenderTexture { get; set; }
        public Vector2 RenderTextureSize { get; set; }

        public Sprite Icon { get; set; }

        public Action OnClosed { get; set; }

        public TextAnchor Position { get; set; }
        public bool Pause { get; set; }

        public bool CloseEnable { get; set; }
        public bool TopMenuEnabled { get; set; }

        public ButtonSetUp[] Buttons { get; set; }

        /// <summary>
        /// Maps each anchor to the matching alignment; MiddleCenter, which
        /// ModalWindowPosition.Middle returns, falls through to the default and yields Center.
        /// </summary>
        public TextAlignmentOptions TextAlign {
            get {
                switch (Position) {
                    case TextAnchor.UpperLeft:
                        return TextAlignmentOptions.TopLeft;
                    case TextAnchor.UpperCenter:
                        return TextAlignmentOptions.Top;
                    case TextAnchor.UpperRight:
                        return TextAlignmentOptions.TopRight;
                    case TextAnchor.MiddleLeft:
                        return TextAlignmentOptions.Left;
                    case TextAnchor.MiddleRight:
                        return TextAlignmentOptions.Right;
                    case TextAnchor.LowerLeft:
                        return TextAlignmentOptions.BottomLeft;
                    case TextAnchor.LowerCenter:
                        return TextAlignmentOptions.Bottom;
                    case TextAnchor.LowerRight:
                        return TextAlignmentOptions.BottomRight;
                    default:
                        return TextAlignmentOptions.Center;
                }
            }
        }

        // statics

        public static ModalWindowParams Default {
            get {
                // Builds a new instance on each read, so changes made to one default do not affect
                // the next one.
                return new ModalWindowParams {
                    Header = _localization.GetLocalizedText(ATTENTION_HEADER_CODE),
                    Position = ModalWindowPosition.Middle,
                    Pause = true,
                    TopMenuEnabled = false,
                    CloseEnable = true
                };
            }
        }

        // setters

        public ModalWindowParams SetTopBar(bool enabled) {
            TopMenuEnabled = enabled;
            return this;
        }

        public ModalWindowParams SetContent(string content) {
            ContentBottom = content;
            return this;
        }

        public ModalWindowParams SetContentRight(string content) {
            ContentRight = content;
            return this;
        }

        public ModalWindowParams SetHeader(string header) {
            Header = header;
            return this;
        }

        public ModalWindowParams SetImage(Sprite image) {
            Image = image;
            return this;
        }

        public ModalWindowParams SetImageLayoutHeight(float height) {
            ImageLayoutHeight = height;
            return this;
        }

        /// <summary>
        /// Sets the texture and its display size together; Open gives the render texture priority
        /// over any sprite.
        /// </summary>
        public ModalWindowParams SetRenderTexture(RenderTexture renderTexture, Vector2 size) {
            RenderTexture = renderTexture;
            RenderTextureSize = size;

            return this;
        }

        public ModalWindowParams SetIcon(Sprite icon) {
            Icon = icon;
            return this;
        }

        public ModalWindowParams SetCloseEnable(bool enable) {
            CloseEnable = enable;
            return this;
        }

        public ModalWindowParams SetOnClose(Action onClose) {
            // Uses += so repeated calls combine callbacks instead of replacing them; Open adds the
            // combined delegate to the shared Closed event.
            OnClosed += onClose;
            return this;
        }

        public ModalWindowParams SetPause(bool pause) {
            Pause = pause;
            return this;
        }

        /// <summary>
        /// params lets callers list buttons directly; passing none gives an empty array, and Open
        /// then hides the buttons panel.
        /// </summary>
        public ModalWindowParams SetButtons(params ButtonSetUp[] buttons) {
            Buttons = buttons;
            return this;
        }
    }

    public static class ModalWindowPosition {
        public static TextAnchor Middle {
            get { return TextAnchor.MiddleCenter; }
        }

        public static TextAnchor Top {
            get { return TextAnchor.UpperCenter; }
        }

        public static TextAnchor Bottom {
            get { return TextAnchor.LowerCenter; }
        }
    }
}
