/*
 * Relays parameterless method calls to matching BetterEvent fields, one for each player moment:
 * attack, four kinds of death, near miss, spawn and move. This lets callers that can only invoke a
 * method by name reach the handlers wired to these events. Each method does nothing but invoke its
 * event.
 */
using Zalvevex.Common;
using UnityEngine;

public class CharacterAnimationEvents : MonoBehaviour
{
    public BetterEvent OnAttacked = new BetterEvent();
    public BetterEvent OnDiedFromCrash = new BetterEvent();
    public BetterEvent OnDiedFromEnemy = new BetterEvent();
    public BetterEvent OnDiedFromDrowning = new BetterEvent();
    public BetterEvent OnDiedFromFalling = new BetterEvent();
    public BetterEvent OnNearMissed = new BetterEvent();
    public BetterEvent OnSpawned = new BetterEvent();
    public BetterEvent OnMoved = new BetterEvent();

    public void Attacked()
    {
        OnAttacked.Invoke();
    }

    public void DiedFromCrash()
    {
        OnDiedFromCrash.Invoke();
    }

    public void DiedFromEnemy()
    {
        OnDiedFromEnemy.Invoke();
    }

    public void DiedFromDrowning()
    {
        OnDiedFromDrowning.Invoke();
    }

    public void DiedFromFalling()
    {
        OnDiedFromFalling.Invoke();
    }

    public void NearMissed()
    {
        OnNearMissed.Invoke();
    }

    public void Spawned()
    {
        OnSpawned.Invoke();
    }

    public void Moved()
    {
        OnMoved.Invoke();
    }
}
