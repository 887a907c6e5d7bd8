/*
 * Returns a two-axis wave height: two phase-shifted sines summed and scaled by a, so the result
 * stays within plus or minus 2a.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    public static class WaveUtil
    {
        public static float CalculateHeight(float x, float y, float a, float fx, float fy, float t)
        {
            return (Mathf.Sin(x + fx * t) +
                    Mathf.Sin(y + fy * t)) * a;
        }
    }
}
