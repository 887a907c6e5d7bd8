/*
 * Keeps its GameObject hidden until a set delay after the parent Window opens. Awake builds a
 * paused, unscaled-time sequence whose only step calls Show after ShowAfterSeconds. Opening the
 * window restarts that sequence and closing it pauses it.
 */
using DG.Tweening;
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex
{
    public class ShowDelayed : MonoBehaviour
    {
        public float ShowAfterSeconds = 3f;

        private Sequence _sequence;
        private Window _parentWindow;
        private bool _showing;

        private void Awake()
        {
            InitParenWindow();
            TweenSetup();
        }

        void OnEnable()
        {
            // Any activation not made by Show is undone at once; Show raises _showing only around
            // its own SetActive call, so OnEnable lets that one through.
            if (!_showing)
                gameObject.SetActive(false);
        }

        private void InitParenWindow()
        {
            _parentWindow = GetComponentInParent<Window>();

            if (_parentWindow != null)
            {
                _parentWindow.Closed.Add(ParentWindowClosed);
                _parentWindow.Opened.Add(StartTween);
            }
        }

        private void ParentWindowClosed()
        {
            _sequence.Pause();
        }

        private void TweenSetup()
        {
            _sequence = DOTween.Sequence()
                .InsertCallback(ShowAfterSeconds, Show)
                .Pause();

            _sequence.SetUpdate(true);
        }

        private void StartTween()
        {
            _sequence.Restart();
        }

        void Show()
        {
            _showing = true;
            gameObject.SetActive(true);
            _showing = false;
        }
    }
}
