/*
 * Bridges animation events to handlers: each public method invokes its matching BetterEvent, and
 * PickupDroppingNPCAnimationBehaviour subscribes to OnDisappear to play the death particles.
 */
using UnityEngine;
using Zalvevex.Common;

namespace Zalvevex.NPC
{
    public class PickupDroppingNPCAnimationEvents : MonoBehaviour
    {
        public BetterEvent OnDisappear = new BetterEvent(10);
        public BetterEvent OnWokeUp = new BetterEvent(10);
        public BetterEvent OnSleeps = new BetterEvent(10);

        public void Sleeps()
        {
            OnSleeps.Invoke();
        }

        public void WokeUp()
        {
            OnWokeUp.Invoke();
        }

        public void Disappeared()
        {
            OnDisappear.Invoke();
        }
    }
}
