/*
 * Turns calls to Lands, Opened and Wiggle into invocations of the public BetterEvent fields
 * OnLanded, OnOpened and OnWiggled.
 */
using UnityEngine;
using Zalvevex.Common;

namespace Zalvevex.Gacha {
public class GachaAnimationEvents : MonoBehaviour {
    public BetterEvent OnLanded = new BetterEvent(10);
    public BetterEvent OnOpened = new BetterEvent(10);
    public BetterEvent OnWiggled = new BetterEvent(10);

    public void Lands() {
        OnLanded.Invoke();
    }

    public void Opened() {
        OnOpened.Invoke();
    }

    public void Wiggle() {
        OnWiggled.Invoke();
    }
}
}
