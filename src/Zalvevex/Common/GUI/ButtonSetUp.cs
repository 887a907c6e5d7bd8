using System;
using UnityEngine;

namespace Zalvevex.Common.GUI
{
    // One button of a modal window. An inverted button (a "No") is the one the hardware back key presses;
    // ModalWindow reads nothing that multiply could set.
    public class ButtonSetUp
    {
        public ButtonSetUp(string text, Action onClick = null, Sprite customSprite = null, bool close = true,
            bool interactable = true, float textSize = 15f, bool inverted = false, Sprite image = null, bool multiply = false)
        {
            Text = text;
            OnClick = onClick;
            CustomSprite = customSprite;
            CloseOnClick = close;
            Interactable = interactable;
            TextSize = textSize;
            IsBackButton = inverted;
            Image = image;
        }

        public string Text { get; }
        public Action OnClick { get; }
        public Sprite CustomSprite { get; }
        public bool CloseOnClick { get; }
        public bool Interactable { get; }
        public float TextSize { get; }
        public bool IsBackButton { get; }
        public Sprite Image { get; }
    }
}
