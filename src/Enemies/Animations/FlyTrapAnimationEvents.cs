/*
 * Forwards calls to Opened and Closed to their BetterEvent fields, so any handlers attached there
 * run.
 */
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex
{
    public class FlyTrapAnimationEvents : MonoBehaviour
    {
        public BetterEvent OnOpened = new BetterEvent();
        public BetterEvent OnClosed = new BetterEvent();

        public void Opened()
        {
            OnOpened.Invoke();
        }

        public void Closed()
        {
            OnClosed.Invoke();
        }
    }
}
