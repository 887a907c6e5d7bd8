/*
 * Keeps a time scale for view animations equal to the current velocity over a base speed,
 * defaulting to 1, which subclasses multiply into their per-frame progress.
 */
using UnityEngine;

namespace Zalvevex.Movement
{
    // A view tween whose pace follows its entity's velocity (VelocityBasedTweenComponent).
    public abstract class TweenBehaviour : MonoBehaviour
    {
        private float _baseSpeed;

        protected float timeScale = 1f;

        public void SetBaseSpeed(float baseSpeed)
        {
            _baseSpeed = baseSpeed;
            // The reset means a new base speed takes effect only at the next SetVelocity.
            timeScale = 1f;
        }

        public void SetVelocity(float velocity)
        {
            // Example: base speed 4 and velocity 6 give 1.5; without a positive base speed the
            // scale stays 1, avoiding division by zero.
            timeScale = _baseSpeed > 0f ? velocity / _baseSpeed : 1f;
        }
    }
}
