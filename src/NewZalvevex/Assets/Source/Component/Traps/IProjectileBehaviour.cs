/*
 * Contract for launching a projectile along a direction at a given velocity.
 */
using UnityEngine;

namespace Zalvevex.Traps
{
    public interface IProjectileBehaviour
    {
        void StartProjectile(Vector3 direction, float velocity);
    }
}
