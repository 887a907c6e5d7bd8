/*
 * Opens and closes a fly trap through its animator: Enable triggers the close animation and
 * Disable the open one. The collider is switched on or off only when FlyTrapAnimationEvents
 * reports the trap closed or opened, not when the trigger is set, so the trap blocks only while it
 * is shut.
 */
using Zalvevex.Traps;
using UnityEngine;

namespace Zalvevex.Traps
{
    public class ForestFlyTrapBehaviour : MonoBehaviour, ITrapBehaviour
    {
        private Collider _col;
        private Animator _animator;
        private FlyTrapAnimationEvents _events;

        private void Awake()
        {
            _col = GetComponent<Collider>();
            _animator = GetComponentInChildren<Animator>(true);
            _events = GetComponentInChildren<FlyTrapAnimationEvents>(true);

            // Random.Range with ints excludes the upper bound, so each trap gets a yaw from 0 to
            // 359 degrees.
            var randomRotation = new Vector3(0, Random.Range(0, 360), 0);
            _animator.transform.localRotation = Quaternion.Euler(randomRotation);

            _events.OnClosed.Add(Closed);
            _events.OnOpened.Add(Opened);
        }

        public void Enable()
        {
            if (_animator)
            {
                _animator.SetTrigger(AnimationKey.FlyTrapClose);
            }
        }

        public void Disable()
        {
            if (_animator)
            {
                _animator.SetTrigger(AnimationKey.FlyTrapOpen);
            }
        }

        public void Alert()
        {
        }

        private void Opened()
        {
            _col.enabled = false;
        }

        private void Closed()
        {
            _col.enabled = true;
        }
    }
}
