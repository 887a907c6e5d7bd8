// Stand-in for Unity's UI components (Graphic, Image, RawImage, Button, Toggle, raycaster, layout): plain holders of their state; clicks fire their events.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : MonoBehaviour
    {
        public virtual Color color { get; set; } = Color.white;

        public virtual Material material { get; set; }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public Canvas canvas
        {
            get { return GetComponentInParent<Canvas>(); }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        public float fillAmount { get; set; } = 1f;
    }

    public class RawImage : Graphic
    {
        public RenderTexture texture { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;

        public Image image
        {
            // Reads the Image on this same GameObject; Unity's Selectable returns its
            // targetGraphic as an Image, which may sit on another object.
            get { return GetComponent<Image>(); }
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // No mouse button is checked, as PointerEventData here carries none; Unity's Button
            // reacts only to a left click.
            if (isActiveAndEnabled && interactable)
            {
                onClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : ICopiedEvent
        {
            private readonly List<Action<bool>> listeners = new List<Action<bool>>();

            public void AddListener(Action<bool> call)
            {
                listeners.Add(call);
            }

            public void Invoke(bool value)
            {
                foreach (Action<bool> call in listeners.ToArray())
                {
                    call(value);
                }
            }

            object ICopiedEvent.Copy()
            {
                var copy = new ToggleEvent();
                copy.listeners.AddRange(listeners);
                return copy;
            }
        }

        private bool value = true;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable)
            {
                isOn = !isOn;
            }
        }
    }

    public class GraphicRaycaster : MonoBehaviour
    {
    }

    public class HorizontalLayoutGroup : MonoBehaviour
    {
    }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// Does nothing here, while Unity recomputes the layout under the given root at once.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }
    }
}
