/*
 * Applies a constant angular velocity to a transform every frame, set through ChangeRotation and
 * scaled by the timeScale inherited from TweenBehaviour. Update builds an axis-angle quaternion
 * directly and multiplies it on the left for a world-space axis or on the right for a local one.
 */
using System;
using UnityEngine;
using Zalvevex.Movement;

namespace Zalvevex
{
    // Spins a transform about an axis, in degrees per second scaled by the velocity-based time scale.
    public class RotateBehaviour : TweenBehaviour
    {
        public Transform target;

        private Vector3 _axis;
        private float _speed;
        private bool _worldSpace;

        public void ChangeRotation(Vector3 axis, float speed, bool worldSpace)
        {
            // Normalised so the quaternion built in Update stays unit length; a zero axis
            // normalises to zero and stops rotation.
            _axis = axis.normalized;
            _speed = speed;
            _worldSpace = worldSpace;
        }

        private void OnDisable()
        {
            // Re-enabling leaves the transform still until ChangeRotation is called again.
            _speed = 0f;
        }

        private void Update()
        {
            if (_speed == 0f || _axis == Vector3.zero)
            {
                return;
            }
            // Half the frame's angle in radians, as an axis-angle quaternion needs; example: 90°/s
            // at scale 1 over 0.02 s is 1.8°, half of which is about 0.0157 rad.
            float half = _speed * timeScale * Time.deltaTime * Mathf.Deg2Rad / 2f;
            Vector3 v = _axis * MathF.Sin(half);
            var step = new Quaternion(v.x, v.y, v.z, MathF.Cos(half));
            target.rotation = _worldSpace ? step * target.rotation : target.rotation * step;
        }
    }
}
