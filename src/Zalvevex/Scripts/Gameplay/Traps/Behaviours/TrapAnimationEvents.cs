/*
 * Exposes Shoot, Activated and Disactivated as public methods that each invoke the matching
 * BetterEvent. Code subscribes to OnShoot, OnActivated or OnDisactivated to react when one of
 * these methods is called.
 */
using UnityEngine;

namespace Zalvevex.Traps
{
    public class TrapAnimationEvents : MonoBehaviour
    {
        public Common.BetterEvent OnShoot = new global::Zalvevex.Common.BetterEvent(10);
        public Common.BetterEvent OnActivated = new global::Zalvevex.Common.BetterEvent(10);
        public Common.BetterEvent OnDisactivated = new global::Zalvevex.Common.BetterEvent(10);

        public void Shoot()
        {
            OnShoot.Invoke();
        }

        public void Activated()
        {
            OnActivated.Invoke();
        }

        public void Disactivated()
        {
            OnDisactivated.Invoke();
        }
    }
}
