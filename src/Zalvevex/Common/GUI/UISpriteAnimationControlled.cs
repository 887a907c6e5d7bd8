/*
 * Shows each frame for a fixed time, 24 frames per second by default. Play activates the object
 * and Update advances by elapsed time. Past the last frame it deactivates the object and invokes a
 * one-shot callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Common
{
    // A UI sprite animation started by code: shows its frames one after another on the Image, then hides and calls back.
    [RequireComponent(typeof(Image))]
    public class UISpriteAnimationControlled : MonoBehaviour
    {
        public Sprite[] frames = new Sprite[0];
        public float frameDuration = 1f / 24f;

        private Image _image;
        private Action _onComplete;
        private float _elapsed;

        public void Play(Action onComplete)
        {
            _image = GetComponent<Image>();
            _onComplete = onComplete;
            _elapsed = 0f;
            gameObject.SetActive(true);
            ShowFrame(0);
        }

        private void Update()
        {
            // A null image means not playing, so Update is idle before Play and after completion.
            if (_image == null)
            {
                return;
            }

            _elapsed += Time.deltaTime;
            // Slow frames skip animation frames: 0.1 s elapsed at 1/24 s per frame gives index 2.
            var frame = (int)(_elapsed / frameDuration);
            if (frame < frames.Length)
            {
                ShowFrame(frame);
                return;
            }

            _image = null;
            gameObject.SetActive(false);
            // The callback is cleared before invoking, so it may call Play again for a new run.
            var onComplete = _onComplete;
            _onComplete = null;
            onComplete?.Invoke();
        }

        private void ShowFrame(int index)
        {
            if (index < frames.Length)
            {
                _image.sprite = frames[index];
            }
        }
    }
}
