/*
 * A single life icon: Show turns on the solid icon, and Hide turns it off and plays the sprite
 * animation, passing the callback on to Play.
 */
using System;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Effect.ExtraLifes
{
    public class ExtraLifesPanelElement : MonoBehaviour
    {
        public GameObject _solidIcon;
        public UISpriteAnimationControlled _animationIcon;

        public void Show()
        {
            _solidIcon.SetActive(true);
        }

        public void Hide(Action callback)
        {
            _solidIcon.SetActive(false);
            _animationIcon.Play(callback);
        }
    }
}
