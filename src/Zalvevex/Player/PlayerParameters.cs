/*
 * Serializable, so Unity shows and saves these movement tuning numbers and the DOTween Ease in the
 * inspector; it holds data only.
 */
using System;
using DG.Tweening;

namespace Zalvevex
{
    [Serializable]
    public class PlayerParameters
    {
        public float speed;
        public float rotationSpeed;
        public Ease movementEase;
        public float speedMultiplierFlatness;
        public float estimatedSpeedMultiplierXValue;
        public float estimatedSpeedMultiplierYValue;
        public float minSpeedThreshold;
        public float maxSpeedThreshold;
    }
}
